// Stand-in for the oscilloscope's remote-variable interface: the scope is a device that isn't
// here, so each variable it would be told is written to standard output instead.
using System;

namespace Zalrotor.Scope.Applications.Util
{
    public class AILRemoteVariableDispatcher
    {
        private static AILRemoteVariableDispatcher remoteDispatcher = new AILRemoteVariableDispatcher();

        public static AILRemoteVariableDispatcher RemoteDispatcher
        {
            get { return remoteDispatcher; }
        }

        /// <summary>
        /// Tells the scope that a variable changed: one line a variable on standard output.
        /// </summary>
        public virtual void DispatchEventToScope(string name, string oldValue, string newValue)
        {
            Console.WriteLine("scope: " + name + " = " + newValue);
        }
    }
}
