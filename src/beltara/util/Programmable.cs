namespace beltara.util
{
    using System.Collections;

    /// Interface for controls that are capable of being programmed by BeltaraScripts
    public interface Programmable
    {
        /// <summary>
        /// The property names this object is capable of being changed by BeltaraScript
        /// </summary>
        /// <returns>ArrayList containing name of properties this objects is capable 
        /// of being changed by BeltaraScripts.  </returns>
        /// Examples include UI controls, such as VDS.
        ArrayList submitPropertyNames();
    } // end of public interface Programmable
} // end of namespace beltara.util
