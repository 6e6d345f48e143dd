/*
 * Holds one CommonInputsConfig, created with the controller, through which callers read and set
 * the chosen source type.
 */
namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// Holds the application's input configuration.
    /// </summary>
    public class DataController
    {
        private CommonInputsConfig commonInputsConfig = new CommonInputsConfig();

        public virtual CommonInputsConfig CommonInputsConfigInterface
        {
            get { return commonInputsConfig; }
        }
    }
}
