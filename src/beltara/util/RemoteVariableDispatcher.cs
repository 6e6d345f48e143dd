namespace beltara.util
{
    using System.Collections;

    /// <summary>
    /// Keeps the objects that BeltaraScripts can program, by the property names they submit.
    /// </summary>
    public class RemoteVariableDispatcher
    {
        private static RemoteVariableDispatcher dispatcher;
        private Hashtable programmables = Hashtable.Synchronized(new Hashtable());

        public static RemoteVariableDispatcher Dispatcher
        {
            get
            {
                if (dispatcher == null)
                {
                    dispatcher = new RemoteVariableDispatcher();
                }
                return dispatcher;
            }
        }

        /// <summary>
        /// Keeps anObject under each property name it submits.
        /// </summary>
        public virtual void addProgrammable(Programmable anObject)
        {
            foreach (string name in anObject.submitPropertyNames())
            {
                programmables[name] = anObject;
            }
        }
    } // end of public class RemoteVariableDispatcher
} // end of namespace beltara.util
