/*
 * Delegate for PropertyChange events that carry a property name, old value and new value.
 */
namespace Zalrotor.Scope.Applications.PWR
{
    public delegate void PWRPropertyChangedEventHandler(object sender, PWRPropertyChangedEventArgs e);
}
