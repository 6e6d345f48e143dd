using System;
using beltara.api.tds.waveform;


namespace beltara.util
{
  /// <summary>
  /// Base of the strategies that scale a provider's values into a short waveform
  /// </summary>
  public abstract class VerticalScalingStrategy
  {
    private DataProvider provider;
    private StaticAllocatedShortWaveform scaledWaveform;
    private String verticalAxis = "Linear";
    private int maxHeight = 5;

    /// <summary>
    /// Creates a strategy with a waveform that holds each value of the provider at an even slot
    /// </summary>
    /// <param name="aProvider">Data provider containing waveforms</param>
    public VerticalScalingStrategy(DataProvider aProvider)
      : this(aProvider, new StaticAllocatedShortWaveform(aProvider.Data.Length * 2))
    {
    }

    /// <summary>
    /// Creates a strategy that writes into the given waveform
    /// </summary>
    /// <param name="aProvider">Data provider containing waveforms</param>
    /// <param name="aWfm">Waveform may not be null</param>
    public VerticalScalingStrategy(DataProvider aProvider, StaticAllocatedShortWaveform aWfm)
    {
      provider = aProvider;
      scaledWaveform = aWfm;
    }

    /// <summary>
    /// Gets the heading name of the strategy
    /// </summary>
    protected internal abstract String HeadingName { get; }

    public DataProvider Provider
    {
      get { return provider; }
    }

    public StaticAllocatedShortWaveform ScaledWaveform
    {
      get { return scaledWaveform; }
    }

    /// <summary>
    /// Gets/Sets the vertical axis: "Log" for dB, else linear
    /// </summary>
    public String VerticalAxis
    {
      get { return verticalAxis; }
      set { verticalAxis = value; }
    }

    /// <summary>
    /// Gets/Sets the divisions above the centre that the peak reaches
    /// </summary>
    public int MaxHeight
    {
      get { return maxHeight; }
      set { maxHeight = value; }
    }

    /// <summary>
    /// Scales values between given indices
    /// </summary>
    public abstract void scaleValuesBetween(int startIndex, int stopIndex);
  }
}
