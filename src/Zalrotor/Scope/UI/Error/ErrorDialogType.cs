namespace Zalrotor.Scope.UI.Error
{
    /// <summary>
    /// The kinds of message dialog.
    /// </summary>
    public enum ErrorDialogType
    {
        CONTROL_WINDOW
    }
}
