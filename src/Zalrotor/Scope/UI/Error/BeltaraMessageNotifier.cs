using System.Windows.Forms;
using Zalrotor.Scope.UI.Constants;

namespace Zalrotor.Scope.UI.Error
{
    /// <summary>
    /// Shows error and warning messages to the user.
    /// </summary>
    public class BeltaraMessageNotifier
    {
        private static BeltaraMessageNotifier notifier;

        /// <summary>
        /// Gets the one shared notifier.
        /// </summary>
        public static BeltaraMessageNotifier GetNotifier
        {
            get
            {
                if (notifier == null)
                {
                    notifier = new BeltaraMessageNotifier();
                }
                return notifier;
            }
        }

        /// <summary>
        /// Shows the message in a modal dialog owned by the given form, with an OK button
        /// and the icon named. The arguments after the icon are not used.
        /// </summary>
        public virtual void ShowMessage(Form owner, ErrorDialogType dialogType, string message,
            object extra, ErrorIcons icon, string text1, string text2, int number, object data, bool flag)
        {
            MessageBoxIcon boxIcon = (icon == ErrorIcons.WARNING) ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            MessageBox.Show(owner, message, boxIcon.ToString(), MessageBoxButtons.OK, boxIcon);
        }
    }
}
