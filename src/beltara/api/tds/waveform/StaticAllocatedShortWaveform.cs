namespace beltara.api.tds.waveform
{
    /// <summary>
    /// A short waveform whose samples are allocated once, with a given length.
    /// </summary>
    public class StaticAllocatedShortWaveform : ShortWaveform
    {
        public StaticAllocatedShortWaveform(int aLength)
        {
            data = new short[aLength];
        }
    } // end of public class StaticAllocatedShortWaveform
} // end of namespace beltara.api.tds.waveform
