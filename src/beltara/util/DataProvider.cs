namespace beltara.util
{
    /// <summary>
    /// Interface for classes providing a single collection of data values 
    /// (i.e. for a single Sequence) such as Select Measurements
    /// </summary>
    /// This Interface is useful when a high precision array of data is required
    public interface DataProvider : ResultProvider
    {
        double[] Data { get; }
        double getMaxValue();
        double getMinValue();
        double getValueAtIndex(int anIndex);
    } // end of public interface
} // end of namespace beltara.util
