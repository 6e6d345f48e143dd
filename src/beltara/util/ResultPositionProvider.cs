namespace beltara.util
{
    using System.Collections;

    /// <summary>
    /// Interface for classes providing a collection of data values for a single sequence along with an integer
    /// index such as, point Cursor results
    /// </summary>
    /// This interface is useful for displaying measurement trend for a single measurement.
    public interface ResultPositionProvider : ResultProvider
    {
        ArrayList ResultsPosition { get;}
    } // end of public interface ResultPositionProvider
} // end of namespace beltara.util
