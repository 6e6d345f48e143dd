namespace beltara.util
{
    using System.Collections;

    /// <summary>
    /// Interface for classes providing a collections of data records (i.e. for multiple Sequences) such
    /// as Bargraph, Waveform Statistics, and History Plot
    /// </summary>
    /// This Interface is usefull when a multi-dimensional table of results is required.
    public interface RecordProvider : ResultProvider
    {
        ArrayList ResultRecords { get;}
    } // end of public interface RecordProvider
} // end of namespace beltara.util
