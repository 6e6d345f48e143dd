namespace beltara.util
{
    using System.IO;

    /// <summary>
    /// Interface describing the set of methods for saving and restoring the state of a
    /// control.  Compare to MBValueLoader.
    /// </summary>
    public interface SaveRecallObject
    {
        string defaultSettingString ();
		void recallFromReader (StreamReader aReader);
        void saveToStream (BinaryWriter aStream);
    } // end of public interface SaveRecallObject
} // end of namespace beltara.util
