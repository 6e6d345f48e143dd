namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// The application's inputs.
    /// </summary>
    public class ApplicationInputs
    {
        /// <summary>
        /// The maximum record length, in data points, that the application processes.
        /// </summary>
        private int maxRecordLength = 2000000;

        public virtual int getMaxRecordlength()
        {
            return maxRecordLength;
        }
    }
}
