/*
 * Checks measurement algorithms, peak-value scaling and the shared current-harmonics settings
 * through small local subclasses. Measurement lets a test set the sources, Algorithm exposes the
 * protected hysteresis value and does nothing when run, and Values supplies fixed data.
 */
using System.Collections;
using Xunit;
using beltara.dso.meas;
using beltara.util;
using Zalrotor.Scope.Applications.Common.Meas;
using Zalrotor.Scope.Applications.PWR;
using Zalrotor.Scope.Applications.PWR.currentharmonics;
using Zalrotor.Scope.Applications.PWR.interfaces.results;

namespace PWR.Tests
{
    public class MeasurementTests
    {
        private class Measurement : AbstractMeasurement
        {
            public ArrayList sources;
            public override ArrayList getSources() { return sources; }
        }

        private class Algorithm : MeasurementAlgorithm
        {
            public Algorithm(AbstractMeasurement aParent) : base(aParent) { }
            /// <summary>
            /// Makes the protected HysteresisInDLs readable by the test.
            /// </summary>
            public int DLs { get { return HysteresisInDLs; } }
            public override void execute() { }
            public override ArrayList getSources() { return null; }
        }

        private class Values : DataProvider
        {
            private double[] data;
            public Values(params double[] someData) { data = someData; }
            public double[] Data { get { return data; } }
            public double getMaxValue() { return 0; }
            public double getMinValue() { return 0; }
            public double getValueAtIndex(int anIndex) { return data[anIndex]; }
            public ArrayList Results { get { return null; } }
            public string ValueUnits { get { return null; } }
        }

        [Fact]
        public void AlgorithmTakesHysteresisAndSourcesFromItsParent()
        {
            Measurement parent = new Measurement();
            parent.Hysteresis = 0.05;
            Algorithm algorithm = new Algorithm(parent);
            // A hysteresis of 0.05 divisions becomes 320, so 320 / 0.05 = 6400 per division.
            Assert.Equal(320, algorithm.DLs);
            // While the sources are null the definitions count as invalid; an empty list, even one
            // with no sources, counts as valid.
            Assert.False(algorithm.ValidSourceDefinitions);
            parent.sources = new ArrayList();
            Assert.True(algorithm.ValidSourceDefinitions);
            Assert.False(algorithm.MultiPassMeasurement);
            Assert.False(algorithm.needsAnotherPassOverData());
        }

        [Fact]
        public void InitAnnouncesActivatedToListeners()
        {
            Algorithm algorithm = new Algorithm(new Measurement());
            string heard = null;
            // The anonymous handler records the name of the last property change raised.
            algorithm.PropertyChange += delegate(object sender, PWRPropertyChangedEventArgs e) { heard = e.PropertyName; };
            algorithm.init();
            Assert.Equal("activated", heard);
        }

        [Fact]
        public void PeakValueScalingIsLinearOrLog()
        {
            ScaleByPeakValue linear = new ScaleByPeakValue(new Values(1, 2));
            linear.scaleValuesBetween(0, 2);
            // Each value goes to an even slot and the odd slots stay 0; the peak 2 maps to 32000
            // and 1 maps to half of it, so one level is 2 / 32000 = 1/16000.
            Assert.Equal(new short[] { 16000, 0, 32000, 0 }, linear.ScaledWaveform.data);
            Assert.Equal(1.0 / 16000, linear.ScaledWaveform.VerticalScale, 12);

            ScaleByPeakValue log = new ScaleByPeakValue(new Values(0, 10));
            log.VerticalAxis = "Log";
            log.scaleValuesBetween(0, 2);
            // On the Log axis the peak 10 still maps to 32000 and 0 maps to level 0; the expected
            // scale spreads 20 + 6.021 over those 32000 levels.
            Assert.Equal(new short[] { 0, 0, 32000, 0 }, log.ScaledWaveform.data);
            Assert.Equal((20 + 6.021) / 32000, log.ScaledWaveform.VerticalScale, 9);
        }

        [Fact]
        public void CurrentHarmonicsSettingsAreSharedAndStartAtTheDefaults()
        {
            CurrentHarmonicsResultProvider provider = CurrentHarmonicsResultProvider.CurrentHarmonicsResultsProvider;
            // The provider is one shared instance, so these defaults hold only if no earlier test
            // changed them.
            Assert.Equal(CurrentHarmonicsResultsInterface_Fields.VIEW_TABLE, provider.ViewType);
            Assert.Equal(CurrentHarmonicsResultsInterface_Fields.UNITS_dBuA, provider.Units);
            Assert.Equal(CurrentHarmonicsResultsInterface_Fields.MARGIN_DIFFERENCE, provider.MarginType);
            provider.FileName = "harmonics.csv";
            // Reading through a new call to the accessor shows that the file name was stored on
            // the shared instance.
            Assert.Equal("harmonics.csv", CurrentHarmonicsResultProvider.CurrentHarmonicsResultsProvider.FileName);
        }
    }
}
