/*
 * Declares a zoom proxy's settings as read/write properties: text-valued modes and states
 * alongside numeric offsets, positions and scales, plus two operations whose behaviour is left to
 * implementers.
 */
namespace beltara.apps.dso.proxies
{
    public interface ZoomSystemInterface
    {
        /// <summary>
        /// These settings are strings, so this interface places no limit on which values are
        /// accepted.
        /// </summary>
        string DualMode
        {
            get;
            set;
        }
         double DualOffset
        {
            get;
            set;
        }
        string Graticule
        {
            get;
            set;
        }
        string HorizontalLock
        {
            get;
            set;
        }
        double HorizontalPosition
        {
            get;
            set;
        }
        double HorizontalScale
        {
            get;
            set;
        }
        string State
        {
            get;
            set;
        }
        double VerticalPosition
        {
            get;
            set;
        }
        double VerticalScale
        {
            get;
            set;
        }
        /// <summary>
        /// Takes a single string; its meaning is up to the implementing class.
        /// </summary>
        void reset (string aString);
        void verifyProxyCommands();
    } // end of public interface ZoomSystemInterface
} // end of namespace beltara.apps.dso.proxies
