namespace Zalrotor.Scope.Applications.PWR
{
    /// <summary>
    /// Event data for a property change within the application.
    /// </summary>
    public class PWRPropertyChangedEventArgs : SupportClass.PropertyChangingEventArgs
    {
        public PWRPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName, oldValue, newValue)
        {
        }
    }
}
