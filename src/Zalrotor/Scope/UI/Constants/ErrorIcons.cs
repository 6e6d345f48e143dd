namespace Zalrotor.Scope.UI.Constants
{
    /// <summary>
    /// The icons a message dialog can show.
    /// </summary>
    public enum ErrorIcons
    {
        ERROR,
        WARNING
    }
}
