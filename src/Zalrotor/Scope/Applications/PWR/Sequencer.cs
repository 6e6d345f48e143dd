namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// Runs the measurement sequence.
    /// </summary>
    public class Sequencer
    {
        private bool sequencing = false;

        /// <summary>
        /// Whether a measurement sequence runs.
        /// </summary>
        public virtual bool isSequencing()
        {
            return sequencing;
        }

        public virtual void setSequencing(bool aSequencing)
        {
            sequencing = aSequencing;
        }
    }
}
