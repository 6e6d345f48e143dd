namespace beltara.util
{
    using System.Collections;

    /// <summary>
    /// Interface for objects providing ArrayList of Results with a property describing the ValueUnits
    /// who's value (if not null) should be appended to the Results for display
    /// or logging.
    /// </summary>
    ///     
    /// When displayed the ValueUnits values is usually appended indirectly by calling 
    /// ValueFormatter.ValueWithUnits(ResultProvider provider, double aValue)
    /// The ValueFormatter method will use the ValueUnits to scale and if necessary alter the values being
    /// displayed to to fit in the width provided by the ResultProvider. 
    public interface ResultProvider
    {
        ArrayList Results { get;}
        string ValueUnits { get; }

    } // end of public interface ResultProvider
} // end of namespace beltara.util
