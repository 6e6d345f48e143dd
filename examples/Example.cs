using System;
using System.Collections;
using beltara.util;
using Zalrotor.Scope.Applications.PWR;
using Zalrotor.Scope.Applications.PWR.interfaces.constants;
using Zalrotor.Scope.Applications.PWR.util;

namespace Example
{
    /// <summary>
    /// A caller's use of the error notifier and of peak-value scaling.
    /// </summary>
    public class Example
    {
        /// <summary>
        /// A few readings of the caller's own.
        /// </summary>
        private class Readings : DataProvider
        {
            private double[] data = { 0.5, 1.0, 2.0, 4.0 };
            public double[] Data { get { return data; } }
            public double getMaxValue() { return 4.0; }
            public double getMinValue() { return 0.5; }
            public double getValueAtIndex(int anIndex) { return data[anIndex]; }
            public ArrayList Results { get { return new ArrayList(data); } }
            public string ValueUnits { get { return "A"; } }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            ScaleByPeakValue scaling = new ScaleByPeakValue(new Readings());
            scaling.scaleValuesBetween(0, 4);
            for (int i = 0; i < 4; i++)
            {
                Console.WriteLine("sample " + i + ": " + scaling.ScaledWaveform.data[i * 2]);
            }
            Console.WriteLine("VerticalScale: " + scaling.ScaledWaveform.VerticalScale);

            // The warning dialog is modal: this returns when it is closed. Mono's Windows Forms
            // can't run two dialogs on two threads at once, so the error follows it.
            ErrorNotifier.Notifier.reportWarning(404);
            Console.WriteLine("Warning code: " + ErrorNotifier.Notifier.ErrorCode);

            // The user analyses a Ref waveform whose record length is too long: E104 becomes E174,
            // and its dialog shows on its own thread.
            PWR2App.Application.DataController.CommonInputsConfigInterface.CommonConfigSourceType = Constants_Fields.SOURCE_TYPE_REF;
            ErrorNotifier.Notifier.reportError("E104");
            Console.WriteLine("Error code: " + ErrorNotifier.Notifier.ErrorCode);

            Console.WriteLine("Press Enter to exit.");
            Console.ReadLine();
        }
    }
}
