/*
 * View, units and margin names that the tests expect as the shared current-harmonics results
 * provider's starting settings.
 */
namespace Zalrotor.Scope.Applications.PWR.interfaces.results
{
    public struct CurrentHarmonicsResultsInterface_Fields
    {
        public static readonly string VIEW_TABLE = "Table";
        public static readonly string UNITS_dBuA = "dBuA";
        public static readonly string MARGIN_DIFFERENCE = "Difference";
    }
}
