namespace Zalrotor.Scope.Applications.Util
{
    /// <summary>
    /// Keeps the context that the help shows for.
    /// </summary>
    public class ContextSensitiveHelpController
    {
        public const string ERROR = "Error";
        public const string RESULT = "Result";

        private string helpType = RESULT;

        /// <summary>
        /// Gets/Sets the context of the help, such as ERROR or RESULT.
        /// </summary>
        public virtual string ContextSensitiveHelpType
        {
            get { return helpType; }
            set { helpType = value; }
        }
    }
}
