/*
 * Source-type names compared with CommonConfigSourceType; Live is its default, and Ref selects
 * reference waveforms.
 */
namespace Zalrotor.Scope.Applications.PWR.interfaces.constants
{
    public struct Constants_Fields
    {
        public static readonly string SOURCE_TYPE_REF = "Ref";
        public static readonly string SOURCE_TYPE_LIVE = "Live";
    }
}
