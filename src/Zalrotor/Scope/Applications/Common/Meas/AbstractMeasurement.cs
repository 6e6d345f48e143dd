using System.Collections;

namespace Zalrotor.Scope.Applications.Common.Meas
{
	/// <summary>Base class of all measurements.</summary>
	public abstract class AbstractMeasurement
	{
		private double hysteresis;

		public AbstractMeasurement()
		{
		}

		/// <summary>Gets/Sets the hysteresis, in divisions.</summary>
		public virtual double Hysteresis
		{
			get
			{
				return hysteresis;
			}
			set
			{
				hysteresis = value;
			}
		}

		/// <summary>Returns the sources this measurement works on.</summary>
		public abstract ArrayList getSources();
	}
}
