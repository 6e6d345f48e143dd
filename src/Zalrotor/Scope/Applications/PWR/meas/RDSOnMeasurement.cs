
namespace Zalrotor.Scope.Applications.PWR.meas
{
	/// <summary>
	/// Summary description for RDSOnMeasurement.
	/// </summary>
	public class RDSOnMeasurement
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RDSOnMeasurement()
		{
		}
	}
}
