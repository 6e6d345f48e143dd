using System.Windows.Forms;
using Zalrotor.Scope.Applications.Util;

namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// The power-analysis application object, shared by all its parts.
    /// </summary>
    public class PWR2App
    {
        private static PWR2App application;
        private static bool enableRGPIB = false;

        private ApplicationInputs applicationInputs = new ApplicationInputs();
        private DataController dataController = new DataController();
        private ContextSensitiveHelpController helpController = new ContextSensitiveHelpController();
        private Sequencer sequencer = new Sequencer();
        private bool inStressMode = false;
        private Form parentForm = null;

        /// <summary>
        /// Gets the one shared application, made on first use.
        /// </summary>
        public static PWR2App Application
        {
            get
            {
                if (application == null)
                {
                    application = new PWR2App();
                }
                return application;
            }
        }

        /// <summary>
        /// Gets/Sets whether remote GPIB is on; off by default.
        /// </summary>
        public static bool EnableRGPIB
        {
            get { return enableRGPIB; }
            set { enableRGPIB = value; }
        }

        public virtual ApplicationInputs ApplicationInputs
        {
            get { return applicationInputs; }
        }

        public virtual DataController DataController
        {
            get { return dataController; }
        }

        public virtual ContextSensitiveHelpController ContextSensitiveHelpController
        {
            get { return helpController; }
        }

        public virtual Sequencer Sequencer
        {
            get { return sequencer; }
        }

        /// <summary>
        /// Gets/Sets whether the application runs in stress mode, where no dialog is shown.
        /// </summary>
        public virtual bool InStressMode
        {
            get { return inStressMode; }
            set { inStressMode = value; }
        }

        /// <summary>
        /// Gets/Sets the application's window; null until one is set.
        /// </summary>
        public virtual Form PWRAppParentForm
        {
            get { return parentForm; }
            set { parentForm = value; }
        }
    }
}
