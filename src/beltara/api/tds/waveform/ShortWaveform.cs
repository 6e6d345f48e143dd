namespace beltara.api.tds.waveform
{
    /// <summary>
    /// A waveform of short samples with its vertical scale.
    /// </summary>
    public class ShortWaveform
    {
        public short[] data;
        private double verticalScale;

        public virtual double VerticalScale
        {
            get { return verticalScale; }
            set { verticalScale = value; }
        }
    } // end of public class ShortWaveform
} // end of namespace beltara.api.tds.waveform
