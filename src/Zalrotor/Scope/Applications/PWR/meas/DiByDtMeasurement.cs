
namespace Zalrotor.Scope.Applications.PWR.meas
{
	/// <summary>
	/// Summary description for DiByDtMeasurement.
	/// </summary>
	public class DiByDtMeasurement
	{
		/// <summary>
		/// The Constructor
		/// </summary>
		public DiByDtMeasurement()
		{
		}
	}
}
