/*
 * Property name on each error-status line sent to the scope, as in ErrorStatus = 104.
 */
namespace Zalrotor.Scope.Applications.PWR.interfaces.events
{
    public struct RGPIBPropertyNames_Fields
    {
        public static readonly string RGPIB_ERROR_STATUS = "ErrorStatus";
    }
}
