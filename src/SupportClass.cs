using System;
using System.Collections.Specialized;
using System.Configuration;

/// <summary>
/// Contains conversion support elements such as classes, interfaces and static methods.
/// </summary>
public class SupportClass
{
    /// <summary>
    /// Gets the program's properties: the appSettings of its .config file.
    /// </summary>
    /// <returns>The properties by name</returns>
    public static NameValueCollection GetProperties()
    {
        return ConfigurationManager.AppSettings;
    }

    /// <summary>
    /// Event data for a change of a named property from an old to a new value.
    /// </summary>
    public class PropertyChangingEventArgs : EventArgs
    {
        private string propertyName;
        private object oldValue;
        private object newValue;

        public PropertyChangingEventArgs(string propertyName, object oldValue, object newValue)
        {
            this.propertyName = propertyName;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public virtual string PropertyName
        {
            get { return propertyName; }
        }

        public virtual object OldValue
        {
            get { return oldValue; }
        }

        public virtual object NewValue
        {
            get { return newValue; }
        }
    }
}
