using Zalrotor.Scope.Applications.PWR.interfaces.constants;

namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// The inputs common to all measurements.
    /// </summary>
    public class CommonInputsConfig
    {
        private string sourceType = Constants_Fields.SOURCE_TYPE_LIVE;

        /// <summary>
        /// Gets/Sets the source the user picked: live channels until set to Ref.
        /// </summary>
        public virtual string CommonConfigSourceType
        {
            get { return sourceType; }
            set { sourceType = value; }
        }
    }
}
