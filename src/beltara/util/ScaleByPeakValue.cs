using System;
using beltara.api.tds.waveform;


namespace beltara.util
{
  /// <summary>
  /// Scales waveforms by peak value
  /// </summary>
  public class ScaleByPeakValue : VerticalScalingStrategy
  {
    #region ImplementOverride methods

    /// <summary>
    /// Gets A heading name
    /// </summary>
    /// <value>Some heading name</value>
    protected internal override String HeadingName
    {
      get
      {
        return "Peak Value Scaling";
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new scaling strategy with a given provider
    /// </summary>
    /// <param name="aProvider">Data provider containing waveforms</param>
    public ScaleByPeakValue(DataProvider aProvider)
      : base(aProvider)
    {
    }

    /// <summary>
    /// Creates a new scaling strategy with a given provider
    /// </summary>
    /// <param name="anObj">Tells who asked for the strategy</param>
    /// <param name="aWfm">Waveform may not be null</param>
    public ScaleByPeakValue(DataProvider anObj, StaticAllocatedShortWaveform aWfm)
      : base(anObj, aWfm)
    {
    }

    #endregion

    #region Implement Abstract Methods

    /// <summary>
    /// Scales values between given indices
    /// </summary>
    /// <param name="startIndex">The start index</param>
    /// <param name="stopIndex">The stop index</param>
    public override void scaleValuesBetween(int startIndex, int stopIndex)
    {
      int i;
      double reference, devisor;
      double[] data = Provider.Data;
      ShortWaveform wfmData = ScaledWaveform;


      // Starting at 1 keeps the peak at least 1, so an empty range or all-small values scale
      // against 1, and Log(reference) is never negative.
      reference = 1;

      // find the largest represented value
      for (i = startIndex; i < stopIndex; i++)
      {
        if (data[i] > reference)
        {
          reference = data[i];
        }
      }



      if (VerticalAxis.Equals("Log"))
      {

        // Converts natural log to decibels: 20*ln(x)/ln(10), so 10 gives 20 dB.
        double logFactor = 20.0 / Math.Log(10);
        double dbOffset = -6.021;

        // Subtracting the negative offset adds 6.021 dB, putting the peak at MaxHeight*6400.
        devisor = MaxHeight * 6400.0 / (logFactor * Math.Log(reference) - dbOffset);

        for (i = startIndex; i < stopIndex; i++)
        {
          // Log(0) is negative infinity, so zero is written as 0.
          if (data[i] == 0)
          {
            // Samples go only to even slots.
            wfmData.data[i * 2] = 0;
          }
          else
          {
            wfmData.data[i * 2] = ((short)((logFactor * Math.Log(data[i]) - dbOffset) * devisor + 0.5));
          }
        }

        wfmData.VerticalScale = 1.0 / devisor;
      }
      else
      {

        // E.g. MaxHeight 5, peak 2: devisor 16000, peak becomes 32000.
        devisor = MaxHeight * 6400.0 / reference;

        for (i = startIndex; i < stopIndex; i++)
        {
          wfmData.data[i * 2] = ((short)(data[i] * devisor + 0.5));
        }

        // Equals 1/devisor.
        wfmData.VerticalScale = reference / MaxHeight / 6400.0;
      }
    }
    #endregion
  }
}
