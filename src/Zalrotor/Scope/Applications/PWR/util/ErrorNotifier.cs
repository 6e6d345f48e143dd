/*
 * Maps numeric error and warning codes to message text, publishes each reported code as an
 * error-status change toward the remote GPIB dispatcher, and for some report paths shows a message
 * dialog. A single lazily created instance keeps the last shown code. The static message table and
 * the list of codes that have a Ref-waveform variant are built by initializeErrorTable. The
 * private constructor calls it, so ErrorTable stays null until Notifier is first read or Main
 * runs. When the configured source type is Ref, listed codes are shifted by 70 to pick the Ref
 * message, so 104 becomes 174. String reports show their dialog on a background thread unless a
 * sequence is running.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using beltara.util;
using Zalrotor.Scope.Applications.PWR.interfaces.events;
using Zalrotor.Scope.Applications.PWR.interfaces.constants;


using Zalrotor.Scope.UI.Error;
using Zalrotor.Scope.UI.Constants;
using Zalrotor.Scope.Applications.Util;

#endregion

namespace Zalrotor.Scope.Applications.PWR.util
{

    /// <summary>
    /// Implements Programmable through firePropertyChange, propertyChange and submitPropertyNames.
    /// The remote dispatcher uses these to publish and query the single error-status property this
    /// class drives.
    /// </summary>
    public class ErrorNotifier : Programmable
    {
        /// <summary>
        /// Creates the instance on first read. That first construction builds the message table and
        /// may register with the remote variable dispatcher, so code that needs ErrorTable must
        /// read Notifier first.
        /// </summary>
        public static ErrorNotifier Notifier
        {
            get
            {
                if (thisNotifier == null)
                {
                    thisNotifier = new ErrorNotifier();
                }

                return thisNotifier;
            }
        }

        /// <summary>
        /// Returns the shared code-to-message table, with boxed int keys and string values. It is
        /// null until initializeErrorTable has run, and a missing key yields null from the indexer
        /// rather than an exception.
        /// </summary>
        public static Hashtable ErrorTable
        {
            get
            {
                return errorTable;
            }

        }

        /// <summary>
        /// Backing field for Notifier; it stays null until the first read of that property.
        /// </summary>
        private static ErrorNotifier thisNotifier = null ;
        /// <summary>
        /// Shared message table, replaced as a whole each time a table-building method runs.
        /// </summary>
        private static Hashtable errorTable;
        /// <summary>
        /// Base codes whose Ref-waveform message sits at the code plus 70, for example 803 and 873.
        /// The Ref check in the report methods depends on every code in this list having a table
        /// entry at that offset.
        /// </summary>
        private static ArrayList refErrors;

        /// <summary>
        /// Last code shown through reportError(String), after any Ref shift, or through
        /// reportWarning(int) for known codes. It stays 0 until one of those runs.
        /// </summary>
        private int m_iErrorCode = 0;
        /// <summary>
        /// Captured once when the instance is built. sendRGPIBCommand uses it to push the error
        /// status to the scope.
        /// </summary>
        private AILRemoteVariableDispatcher remoteDispatcher = 
            AILRemoteVariableDispatcher.RemoteDispatcher;
		/// <summary>
		/// Holds the thread most recently started by reportError(String) to show a dialog. Each new
		/// report overwrites it.
		/// </summary>
		private System.Threading.Thread m_objNonUIThread;

        /// <summary>
        /// Has an empty body; the constructor calls it before registration and table building.
        /// </summary>
        private void InitBlock()
        {
        }

        /// <summary>
        /// Private, so the only way to get an instance is through the Notifier property.
        /// </summary>
        private ErrorNotifier()
        {
            InitBlock();
            // Only the presence of the beltaraProgrammable property is tested, so any non-null
            // value enables registration with the remote dispatcher.
            if (SupportClass.GetProperties().Get("beltaraProgrammable") != null)
                RemoteVariableDispatcher.Dispatcher.addProgrammable(this); 

            // Builds the message table that uses the F1 help hint.
            initializeErrorTable();
        }

        /// <summary>
        /// Exposes the last shown code for readers such as the help logic. Its value is already
        /// Ref-shifted when the source type was Ref.
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return m_iErrorCode;
            }

        }

        /// <summary>
        /// Casts both values to String, so a null value passes through but a non-string object
        /// throws InvalidCastException. The name and values go straight to sendRGPIBCommand and are
        /// sent only when remote GPIB is enabled.
        /// </summary>
        virtual public void firePropertyChange(String propertyName, Object oldValue, Object newValue)
        {
            sendRGPIBCommand(propertyName, (String)oldValue, (String)newValue);
        }

        /// <summary>
        /// Builds a message set keyed by the same code scheme but worded without the F1 help hint.
        /// Running it replaces both the table and the Ref list. Codes 554, 607 and 608 have text
        /// only here.
        /// </summary>
        private void oldInitializeErrorTable()
        {
            errorTable = Hashtable.Synchronized(new Hashtable());
            // Code 0 maps to an empty string, so a lookup for 0 finds an entry instead of null.
            errorTable[(int)0] = "";
            errorTable[(int)101] = "Failed to acquire the signal.\nUnable to trigger.";
            errorTable[(int)102] = "Failed to import the waveform.";
            errorTable[(int)103] = "Failed to find the required edges on the waveform.";
            // The maximum record length is read from the application once, while the table is
            // built, so the text keeps that value. If ApplicationInputs is null at this point, the
            // whole build throws NullReferenceException.
            errorTable[(int)104] = "Set the record length lesser than " + PWR2App.Application.ApplicationInputs.getMaxRecordlength() + " data points.";
            errorTable[(int)105] = "Set the record length lesser than 4000000 data points.";
            errorTable[(int)106] = "Record length of Bpeak cycle is greater than 2000000.";
            errorTable[(int)107] = "Failed to export the waveform.\nRerun the measurement.";
            errorTable[(int)108] = "No waveform data available at the selected cursor position.\nRerun the measurement.";
            errorTable[(int)110] = "Oscilloscope was unable to wait in acquisition RUN state.\nReacquire the waveform.";
            errorTable[(int)111] = "No waveform available.\nReacquire the waveform.";
            errorTable[(int)112] = "Make sure there is data in the Ref.";
            errorTable[(int)113] = "Data associated with the cursor is not correct.\nRerun the measurement.";
            errorTable[(int)114] = "Math waveform cannot be turned on.\nIt may have an empty,an invalid or a circular definition string.";
            errorTable[(int)115] = "Math should be defined only as a function of live channels.";
            errorTable[(int)201] = "Unable to perform calculation.\nSource waveforms have different time/div settings.";
            errorTable[(int)202] = "Unable to perform calculation.\nSource waveforms have different record lengths.";
            errorTable[(int)203] = "Sample rate required for accurate measurement should be higher than the configured value.";
            errorTable[(int)204] = "Make sure that at least one complete cycle is available for analysis.";
            errorTable[(int)205] = "Make sure that the cycle has more than 20 sample points.";
            errorTable[(int)206] = "Unable to get Frequency value,when queried from the oscilloscope.";
            errorTable[(int)251] = "Not enough edges available for Modulation Analysis measurement.";
            errorTable[(int)252] = "Ref Level is outside the voltage range of the waveform.";
            errorTable[(int)301] = "Conflict in selection of sources.";
            errorTable[(int)302] = "Conflict in selection of Math destinations.";
            errorTable[(int)303] = "Invalid combination of Voltage and Current sources.";
            errorTable[(int)304] = "Conflict in selection of Voltage source and Math destination.";
            errorTable[(int)305] = "Ref destination used in the definition of math voltage source.";
            errorTable[(int)306] = "Conflict in selection of Source and Destination.";
            errorTable[(int)351] = "Unable to plot SOA due to insufficient data points.";
            errorTable[(int)401] = "Set the time/div to 10ms.";
            errorTable[(int)402] = "Set the record length to 2500.";
            errorTable[(int)403] = "Calculated True Power is Negative.";
            errorTable[(int)406] = "Set the horizontal scale to 200ms and the record length to 100000.";
            errorTable[(int)407] = "Set the horizontal scale to 400ms and the record length to 200000.";
            errorTable[(int)408] = "Set the horizontal scale to 200ms and the record length to 125000.";
            errorTable[(int)409] = "Set the horizontal scale to 400ms and the record length to 100000.";
            errorTable[(int)410] = "Set the horizontal scale to 400ms and the record length to 125000.";
            errorTable[(int)411] = "Unable to calculate harmonics for the configured record length and sample rate.";
            // These keys are out of numeric order, which does not matter for a Hashtable lookup.
            errorTable[(int)404] = "Class D detected;Harmonic Limits will be set to Class D.";
            errorTable[(int)405] = "Class A detected;Harmonic Limits will be set to Class A.";
            errorTable[(int)412] = "The measured Power is greater than 25W.\nSet a higher value of Power.";
			errorTable[(int)451] = "Not enough samples available for analysis.";
			errorTable[(int)452] = "Low Level cannot be greater than High Level.";
			errorTable[(int)453] = "Levels entered not within the range of the waveform.";
			errorTable[(int)454] = "Oscilloscope settings changed.\nRerun the measurement.";
			errorTable[(int)455] = "Unable to calculate di/dt for the configured levels.\nCursors will be placed for maximum di/dt.";
            errorTable[(int)457] = "Unable to calculate dv/dt for the configured levels.\nCursors will be placed for maximum dv/dt.";
            errorTable[(int)456] = "Unable to associate the cursor to the selected data.";
			errorTable[(int)503] = "Set the coupling to 1MOhm.";
			errorTable[(int)504] = "Start Frequency cannot be greater than or equal to Stop Frequency.";
			errorTable[(int)505] = "Frequency resolution(sample rate/record length) is greater than Stop Frequency.";
			errorTable[(int)506] = "Configured sample rate is less than twice Stop Frequency.";
			errorTable[(int)507] = "Frequency resolution(sample rate/record length) is greater than the frequency range.";
			errorTable[(int)509] = "1M Coupling required to perform DC block.";
			errorTable[(int)510] = "File path not available for saving Spectral Analysis Plot.";
			errorTable[(int)511] = "The RBW value was not updated.\nIt will be set to maximum value.";
			errorTable[(int)512] = "The Oscilloscope settings changed.\nCannot set selected RBW value.";
			errorTable[(int)513] = "The configured frequency range is not supported.";
			errorTable[(int)550] = "Timing synchronization of the previously acquired waveform is not matching with the current acquisition.\nRerun the measurement.";
			errorTable[(int)551] = "Number of data points in a cycle is less than 10.";
			errorTable[(int)552] = "Not enough samples for Bdc calculation.";
			errorTable[(int)553] = "Not enough samples available in a cycle for analysis.";
            errorTable[(int)554] = "Two complete cycles on current waveform is not available for analysys.\nRerun with more than two complete cycles.";
			errorTable[(int)602] = "The calculated skew value is greater than the oscilloscope deskew range.";
			errorTable[(int)603] = "Edges on the waveform are lesser than the Number of edges configured.";
			errorTable[(int)604] = "Edges on the waveform are greater than the required number of edges for internal deskew.";
			errorTable[(int)605] = "Hysteresis Level/2 + Ref Level cannot be greater than 100%.";
			errorTable[(int)606] = "Error in copying the delays.txt file.\nReinstall the application with the correct file to perform deskew.";
            errorTable[(int)607] = "Custom Probe is not selected in I-Probe Settings for the configured source(s).";
            errorTable[(int)608] = "Error in copying the FirmVer.txt file.\nReinstall the application with the correct file.";
			errorTable[(int)801] = "Unable to find the required edges.\nReacquire the waveform.";
			errorTable[(int)803] = "Number of samples available for analysis during switching ON or OFF is zero.\nIncrease the record length and rerun.";
			errorTable[(int)804] = "Number of samples during switching ON or OFF should be greater than two.";
			errorTable[(int)805] = "Invalid data for HiPower Finder results.";
            errorTable[(int)806] = "The maximum/minimum plot value is lesser than 1e-15 or greater than 1e15.\nPlot cannot be displayed.";
			errorTable[(int)851] = "File name has invalid character(s).";
			errorTable[(int)852] = "File does not exist.";
			errorTable[(int)853] = "Recalled setup file is corrupt.";
			errorTable[(int)854] = "File name should not exceed 50 characters.";
            errorTable[(int)901] = "All the three Outputs are Off.\nMake sure at least one output is On.";
            errorTable[(int)902] = "The Trigger Voltage cannot be more than the Maximum Line Voltage.";
            errorTable[(int)905] = "Calculated Power Loss value is zero.\nOne complete switching ON to ON cycle may not available or the conduction portion of the power signal may be negative.\nRe-acquire with at least two complete cycles.";

            // The initial capacity of 10 grows as needed to hold the 15 codes added below.
            refErrors = ArrayList.Synchronized(new ArrayList(10));
            refErrors.Add(104);
            refErrors.Add(105);
            refErrors.Add(203);
            refErrors.Add(204);
            refErrors.Add(401);
            refErrors.Add(402);
            refErrors.Add(406);
            refErrors.Add(407);
            refErrors.Add(408);
            refErrors.Add(801);
            refErrors.Add(803);
            refErrors.Add(905);
            refErrors.Add(409);
            refErrors.Add(410);
            refErrors.Add(411);

            // Ref variants sit at base code plus 70: 104→174, 105→175, 203→273, 204→274, 401→471,
            // 402→472, 406→476, 407→477, 408→478, 409→479, 410→480, 411→481, 801→871, 803→873 and
            // 905→975. Keys from 482 to 498 match no listed base code plus 70, so they are reached
            // only when reported directly.
            errorTable[(int)174] = "Unable to process Ref wfm.\nRecord Length is greater than "+PWR2App.Application.ApplicationInputs.getMaxRecordlength()+".";
            errorTable[(int)175] = "Unable to process Ref wfm.\nRecord length is greater than 4000000.";
			errorTable[(int)273] = "Unable to process Ref wfm.\nHigher sampling rate is required for accurate analysis.";
			errorTable[(int)274] = "Unable to process Ref wfm.\nAt least one cycle is required.";
			errorTable[(int)471] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 10ms.";
			errorTable[(int)472] = "Unable to process Ref wfm.\nRecord length is not equal to 2500.";
			errorTable[(int)476] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 200ms or record length is not equal to 100000.";
			errorTable[(int)477] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 400ms or record length is not equal to 200000.";
			errorTable[(int)478] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 200ms or record length is not equal to 125000.";
			errorTable[(int)871] = "Unable to process Ref wfm.\nNot able to find the required edges.";
			errorTable[(int)873] = "Unable to process Ref wfm.\nNumber of samples available for analysis during switching ON or OFF is zero.";
            errorTable[(int)975] = "Unable to process Ref wfm.\nOne complete switching ON to ON cycle is not available.\nAt least two complete cycles are required.";
			errorTable[(int)479] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 400ms or record length is not equal to 100000.";
			errorTable[(int)480] = "Unable to process Ref wfm.\nHorizontal scale is not equal to 400ms or record length is not equal to 125000.";
			errorTable[(int)481] = "Unable to process Ref wfm.\nFailed to calculate harmonics for the available record length and sample rate.";
			errorTable[(int)482] = "Vertical scale of switch Voltage is greater than 10 V and RDSON or Vce(SAT) not defined.\nThe calculated energy and loss may not be accurate.";
			errorTable[(int)483] = "Total Loss and Total Energy not calculated.\nThe number of switching cycles available is less than one.";
			errorTable[(int)484] = "Multiple edges found in a switching cycle or DC offset present in the waveform.";
			errorTable[(int)485] = "The calculated edge at (RefLevel +/- Hysteresis/2) is less than Ton and Toff Voltage Level.\nReconfigure the levels.";
			errorTable[(int)486] = "The calculated edge at (RefLevel +/- Hysteresis/2) is less than Ton and Toff Current Level.\nReconfigure the levels.";
			errorTable[(int)487] = "The calculated edge at (RefLevel +/- Hysteresis/2) is greater than 80% Gate Voltage.\nReconfigure the levels.";
			errorTable[(int)488] = "(Ref Level +/- Hysteresis/2)is greater than 100%.\nReconfigure the levels.";
			errorTable[(int)489] = "Not able to get Max/Min value,when queried from the oscilloscope.";
            errorTable[(int)491] = "Switching Loss and energies in the result can be zero.\nThe probable reason is there can be sharp spike in the \nswitch current during turn ON. The amplitude of the spike \nis greater than remaining portion the switch current cycle.\nThis effects configured I-level(in %) and this is converted \nto absolute as product of the maximum spike current \nand percentage level.Check the I and V levels and \nrerun the measurement.";
            errorTable[(int)492] = "Calculated Switching Loss and Energy are zero.\nThere may be a sharp spike in the switch current during \nturn ON or the amplitude of the spike may be greater \nthan the remaining portion of the switch current cycle.\nCheck the I and V Levels and rerun the measurement.";
			errorTable[(int)493] = "Number of samples between the cursors is less than two.\nReposition the cursors and rerun the measurement.";
			errorTable[(int)494] = "The calculated Total Loss and Energy is less than sum of Ton and Toff Loss and Energy.";
			errorTable[(int)498] = "Number of samples between the consecutive edges is less than ten.\nIncrease the sample rate and use HiRes acquisition mode .";



        }
        /// <summary>
        /// Builds the table the constructor and Main use. Every non-empty message ends with a blank
        /// line and an F1 hint, and reportError(String) and reportWarning(int) switch the context
        /// help type to ERROR while the dialog is up.
        /// </summary>
        private static void initializeErrorTable()
        {

            // The Synchronized wrapper serialises writers, so the background dialog thread and the
            // calling threads can share this table.
            errorTable = Hashtable.Synchronized(new Hashtable());
            // Code 0 is kept as an empty message so that lookups for 0 still find a key.
            errorTable[(int)0] = "";
            errorTable[(int)101] = "Failed to acquire the signal.\nUnable to trigger.\n\nPress F1 for more details.";
            errorTable[(int)102] = "Failed to import the waveform.\n\nPress F1 for more details.";
            errorTable[(int)103] = "Failed to find the required edges on the waveform.\n\nPress F1 for more details.";
            // The limit in this text is fixed when the table is built. A later change to the
            // maximum record length is not reflected until the table is rebuilt.
            errorTable[(int)104] = "Set the record length value to less than\n" + PWR2App.Application.ApplicationInputs.getMaxRecordlength() + " data points.\n\nPress F1 for more details.";
            errorTable[(int)105] = "Set the record length value to less than\n4M data points.\n\nPress F1 for more details. ";
            errorTable[(int)106] = "Record length of one cycle is greater than 2M.\n\nPress F1 for more details.";
            errorTable[(int)107] = "Failed to export the waveform.\n\nPress F1 for more details.";
            errorTable[(int)108] = "No waveform data is available at the selected\ncursor position.\n\nPress F1 for more details.";
            errorTable[(int)110] = "The oscilloscope was unable to wait during\nthe acquisition 'RUN' state.\n\nPress F1 for more details.";
            errorTable[(int)111] = "No waveform is available.\n\nPress F1 for more details.";
            errorTable[(int)112] = "Ensure that data is present in the Ref waveform.\n\nPress F1 for more details.";
            errorTable[(int)113] = "The data source associated with the cursor\nis not correct.\n\nPress F1 for more details.";
            errorTable[(int)114] = "Math waveform cannot be turned on.\nIt may have an empty,an invalid or a circular definition string.\n\nPress F1 for more details.";
            errorTable[(int)115] = "Math should be defined only as a function of live channels.\n\nPress F1 for more details.";
            errorTable[(int)201] = "Unable to perform computation on the waveform data.\nSource waveforms have different time/div settings.\n\nPress F1 for more details.";
            errorTable[(int)202] = "Unable to perform computation on the waveform data.\nSource waveforms have different record lengths.\n\nPress F1 for more details.";
            errorTable[(int)203] = "Higher sample rate is required for accurate measurement.\n\nPress F1 for more details.";
            errorTable[(int)204] = "Ensure that at least one complete cycle \nis available for analysis.\n\nPress F1 for more details.";
            errorTable[(int)205] = "Ensure that the cycle has more than 20 sample points.\n\nPress F1 for more details.";
            errorTable[(int)206] = "Unable to get the frequency value,\nwhen queried from the oscilloscope.\n\nPress F1 for more details.";
            errorTable[(int)251] = "Insufficient edges for the Modulation Analysis measurement.\n\nPress F1 for more details.";
            errorTable[(int)252] = "The Ref Level value is outside the voltage range of the waveform.\nEnter a proper Ref Level value.\n\nPress F1 for more details.";
            errorTable[(int)301] = "Conflict in selection of sources.\n\nPress F1 for more details.";
            errorTable[(int)302] = "Conflict in selection of math destinations.\n\nPress F1 for more details.";
            errorTable[(int)303] = "Invalid combination of voltage and current sources.\n\nPress F1 for more details.";
            errorTable[(int)304] = "Conflict in selection of voltage source and math destination.\n\nPress F1 for more details.";
            errorTable[(int)305] = "Ref destination used in the definition of math voltage source.\n\nPress F1 for more details.";
            errorTable[(int)306] = "Conflict in selection of source and destination.\n\nPress F1 for more details.";
            errorTable[(int)351] = "Unable to plot SOA because of insufficient data points.\n\nPress F1 for more details.";
            errorTable[(int)401] = "Change the time/div setting to 10 ms/div.\n\nPress F1 for more details.";
            errorTable[(int)402] = "Incorrect record length value.\n\nPress F1 for more details.";
            errorTable[(int)403] = "Calculated true power is negative.\n\nPress F1 for more details.";
            errorTable[(int)404] = "Class D detected;\nHarmonic limits will be set to Class D.\n\nPress F1 for more details.";
            errorTable[(int)405] = "Class A detected;\nHarmonic limits will be set to Class A.\n\nPress F1 for more details.";
            errorTable[(int)406] = "Set the horizontal scale to 200 ms and\nthe record length value to 1M.\n\nPress F1 for more details.";
            errorTable[(int)407] = "Set the horizontal scale to 400 ms and\nthe record length value to 2M.\n\nPress F1 for more details.";
            errorTable[(int)408] = "Set the horizontal scale to 200 ms and\nthe record length value to 125000.\n\nPress F1 for more details.";
            errorTable[(int)409] = "Set the horizontal scale to 400 ms and\nthe record length value to 1M.\n\nPress F1 for more details.";
            errorTable[(int)410] = "Set the horizontal scale to 400 ms and\nthe record length value to 125000.\n\nPress F1 for more details.";
            errorTable[(int)411] = "Unable to calculate harmonics for the record length and\nthe sampling rate combination.\n\nPress F1 for more details.";
            errorTable[(int)412] = "Calculated power is more than 25 W.\nSet the value greater than 25 W and\nenter the power factor and input current.\n\nPress F1 for more details.";
            errorTable[(int)451] = "Not enough samples available for analysis.\n\nPress F1 for more details.";
            errorTable[(int)452] = "Low level cannot be greater than high level.\n\nPress F1 for more details.";
            errorTable[(int)453] = "Levels entered are not within the range of the waveform.\n\nPress F1 for more details.";
            errorTable[(int)454] = "Oscilloscope settings changed.\nRun the measurements di/dt and dv/dt again.\n\nPress F1 for more details.";
            errorTable[(int)455] = "Unable to perform di/dt for the configured levels.\n\nPress F1 for more details.";
            errorTable[(int)456] = "Unable to associate the cursor to the selected data.\n\nPress F1 for more details.";
            errorTable[(int)457] = "Unable to calculate dv/dt for the configured levels.\n\nPress F1 for more details.";
            errorTable[(int)503] = "Set the coupling to 1 MΩ.\n\nPress F1 for more details.";
            errorTable[(int)504] = "Start frequency cannot be more than or equal to stop frequency.\n\nPress F1 for more details.";
            errorTable[(int)505] = "The frequency resolution (sample rate/record length) \nis more than the stop frequency.\n\nPress F1 for more details.";
            errorTable[(int)506] = "Configured sample rate is less than twice the stop frequency.\n\nPress F1 for more details.";
            errorTable[(int)507] = "Frequency resolution (sample rate/record length)\nis larger than the range of frequency.\n\nPress F1 for more details.";
            errorTable[(int)509] = "1M Coupling required;\nDC block cannot be performed.\n\nPress F1 for more details.";
            errorTable[(int)510] = "File path not available to save the Spectral Analysis plot.\n\nPress F1 for more details.";
            errorTable[(int)511] = "The RBW value was not updated.\nIt will be set to the maximum value.\n\nPress F1 for more details.";
            errorTable[(int)512] = "The oscilloscope settings have changed.\nCannot set the selected RBW value.\n\nPress F1 for more details.";
            errorTable[(int)513] = "The configured frequency range is not supported\nby the spectral analysis measurement.\n\nPress F1 for more details.";
            errorTable[(int)550] = "Timing synchronization of the previously acquired waveform \nis not matching with the current acquisition.\n\nPress F1 for more details.";
            errorTable[(int)551] = "Number of data points in a cycle is less than 10.\n\nPress F1 for more details.";
            errorTable[(int)552] = "Not enough samples for correct calculation of the DC flux density\nto position the Hystersis curve on the plot.\n\nPress F1 for more details.";
            errorTable[(int)553] = "Amplitude of each cycle is improper for computation.\n\nPress F1 for more details.";
            errorTable[(int)602] = "The calculated skew value is more than the oscilloscope deskew range.\n\nPress F1 for more details.";
            errorTable[(int)603] = "Edges on the waveform are lesser than the number of edges configured.\nNumber of edges set by the user to deskew is not available on the waveform.\n\nPress F1 for more details.";
            errorTable[(int)604] = "Edges on the waveform are more than the required\nnumber of edges for internal deskew.\n\nPress F1 for more details.";
            errorTable[(int)605] = "(Hysteresis Level/2 + Ref Level) cannot be more than 100 percent\nof the maximum signal level.\n\nPress F1 for more details.";
            errorTable[(int)606] = "Error in copying the delays.txt file.\n\nPress F1 for more details.";
            errorTable[(int)801] = "Unable to find the required edges.\nReacquire the waveform.\n\nPress F1 for more details.";
            errorTable[(int)803] = "Number of sample points available for analysis\nduring Ton or Toff is zero.\n\nPress F1 for more details.";
            errorTable[(int)804] = "Number of sample points available for analysis\nduring Ton or Toff should be more than two.\n\nPress F1 for more details.";
            errorTable[(int)805] = "Invalid data for HiPower Finder results.\n\nPress F1 for more details.";
            errorTable[(int)806] = "The maximum/minimum plot value is lesser than 1e-15 or more than 1e+15.\nThe plot cannot be displayed.\n\nPress F1 for more details.";
            errorTable[(int)851] = "File name has invalid character(s).\n\nPress F1 for more details.";
            errorTable[(int)852] = "File does not exist.\n\nPress F1 for more details.";
            errorTable[(int)853] = "Settings of the recalled file are corrupted.\n\nPress F1 for more details.";
            errorTable[(int)854] = "File name should not exceed 50 character(s).\n\nPress F1 for more details.";
            errorTable[(int)901] = "All the three outputs are off.\nEnsure that at least one output is on.\n\nPress F1 for more details.";
            errorTable[(int)902] = "The trigger voltage cannot be set more than the maximum line voltage.\n\nPress F1 for more details.";
            errorTable[(int)905] = "Calculated power loss value is zero.\nOne complete switching ON to ON cycle may not be available or \nthe conduction portion of the power signal may be negative.\nReacquire with at least two complete cycles.\n\nPress F1 for more details.";

            // Same 15 base codes as in oldInitializeErrorTable. Any code added here needs a
            // matching Ref message at code plus 70 below, or Ref-mode reports of it find no text.
            refErrors = ArrayList.Synchronized(new ArrayList(10));
            refErrors.Add(104);
            refErrors.Add(105);
            refErrors.Add(203);
            refErrors.Add(204);
            refErrors.Add(401);
            refErrors.Add(402);
            refErrors.Add(406);
            refErrors.Add(407);
            refErrors.Add(408);
            refErrors.Add(801);
            refErrors.Add(803);
            refErrors.Add(905);
            refErrors.Add(409);
            refErrors.Add(410);
            refErrors.Add(411);

            // Ref-waveform messages keyed at base code plus 70, in the same mapping as the list
            // above; 482 to 498 are standalone codes.
            errorTable[(int)174] = "Unable to process the Ref waveform.\nRecord Length value is more than " + PWR2App.Application.ApplicationInputs.getMaxRecordlength() + " data points.\n\nPress F1 for more details.";
            errorTable[(int)175] = "Unable to process the Ref waveform.\nRecord length value is more than 4M data points.\n\nPress F1 for more details.";
            errorTable[(int)273] = "Unable to process the Ref waveform.\nHigh sampling rate is required for accurate measurement.\n\nPress F1 for more details.\u00A0";
            errorTable[(int)274] = "Unable to process the Ref waveform.\nNot enough signal cycles in a record.\nAt least one cycle is required.\n\nPress F1 for more details.";
            errorTable[(int)471] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 10 ms.\n\nPress F1 for more details.";
            errorTable[(int)472] = "Unable to process the Ref waveform.\nThe record length value is not equal to 2500.\n\nPress F1 for more details.";
            errorTable[(int)476] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 200 ms.\nThe record length value is not equal to 1M.\n\nPress F1 for more details.";
            errorTable[(int)477] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 400 ms.\nThe record length value is not equal to 2M.\n\nPress F1 for more details.";
            errorTable[(int)478] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 200 ms.\nThe record length value is not equal to 125000.\n\nPress F1 for more details.";
            errorTable[(int)871] = "Unable to process the Ref waveform.\nNot able to find the required edges.\n\nPress F1 for more details.";
            errorTable[(int)873] = "Unable to process the Ref waveform.\nThe number of samples available for analysis\nduring Ton and Toff is zero.\n\nPress F1 for more details.";
            errorTable[(int)975] = "Unable to process the Ref waveform.\nOne complete switching ON to ON cycle is not available.\nAt least two complete cycles are required.\n\nPress F1 for more details.";
            errorTable[(int)479] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 400 ms.\nThe record length value is not equal to 1M.\n\nPress F1 for more details.";
            errorTable[(int)480] = "Unable to process the Ref waveform.\nHorizontal scale is not equal to 400 ms.\nThe record length value is not equal to 125000.\n\nPress F1 for more details.";
            errorTable[(int)481] = "Unable to process the Ref waveform.\nFailed to calculate harmonics for the available\nrecord length and sample rate.\n\nPress F1 for more details.";
            errorTable[(int)482] = "RDS ON or Vce(Sat) is not Configured.\nThe calculated energy and loss may not be accurate.\n\nPress F1 for more details.";
            errorTable[(int)483] = "Total loss and total energy not calculated.\n\nPress F1 for more details.";
            errorTable[(int)484] = "Multiple edges found in a switching cycle or\nDC offset present in the waveform.\n\nPress F1 for more details.";
            errorTable[(int)485] = "The calculated edge at (Ref Level +/- Hysteresis/2) \nis less than Ton and Toff voltage level.\n\nPress F1 for more details.";
            errorTable[(int)486] = "The calculated edge at (Ref Level +/- Hysteresis/2) \nis less than Ton and Toff current level.\n\nPress F1 for more details.";
            errorTable[(int)487] = "The calculated edge at (Ref Level +/- Hysteresis/2) \nis more than 80 percent of the gate voltage.\n\nPress F1 for more details.";
            errorTable[(int)488] = "(Ref Level +/- Hysteresis/2) is more than 100 percent.\n\nPress F1 for more details.";
            errorTable[(int)489] = "Failed to acquire and process the waveform.\n\nPress F1 for more details.";
            errorTable[(int)491] = "Switching loss and energies in the result can be zero.\n\nPress F1 for more details.";
            errorTable[(int)492] = "The calculated switching loss and energy is zero.\n\nPress F1 for more details.";
            errorTable[(int)493] = "The number of samples between the cursors is less than two.\n\nPress F1 for more details.";
            errorTable[(int)494] = "The calculated total loss and energy is less than\nthe sum of Ton loss and energy and Toff loss and energy.\n\nPress F1 for more details.";
            errorTable[(int)498] = "The number of samples between the consecutive edges is less than ten.\nIncrease the sample rate and use the HiRes acquisition mode.\n\nPress F1 for more details.";


        }


        /// <summary>
        /// Incoming property changes are ignored; this object only publishes the error status.
        /// </summary>
        virtual public void propertyChange(Object event_sender, SupportClass.PropertyChangingEventArgs anEvt)
        {
        }
	
        /// <summary>
        /// Sends the code, shifted in Ref mode, as the error-status property and looks up its text.
        /// This overload neither stores the code in m_iErrorCode nor shows a dialog or changes the
        /// help type.
        /// </summary>
        virtual public void reportError(int errorCode)
        {
            // The Ref shift depends on the configured source type at the moment of the call, so
            // the same code can publish different values in different modes.
            if(PWR2App.Application.DataController.CommonInputsConfigInterface.CommonConfigSourceType.Equals(Constants_Fields.SOURCE_TYPE_REF))
            {
                if(refErrors.Contains(errorCode))
                {
                    // For example, 105 reported while the source type is Ref becomes 175, whose
                    // message reads "Unable to process the Ref waveform…". Codes not in the list,
                    // such as 102, stay unchanged.
                    errorCode += 70;
                }
            }

            // The old value is null and the new value is the decimal string of the possibly
            // shifted code, for example "175".
            firePropertyChange(RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS, null, Convert.ToString(errorCode));
            // Code 0 skips the table lookup entirely.
            if (errorCode != 0)
            {
                // ContainsKey works on the boxed int, so codes absent from the table, such as 999,
                // skip the lookup without error.
                if(errorTable.ContainsKey(errorCode))
                {
                    String sMessageCode = (String)errorTable[errorCode];
                }
            }
        }
        
        /// <summary>
        /// Unlike the single-argument overload, no Ref shift is applied, so the unshifted code is
        /// published. The looked-up text has param appended directly, with no separator.
        /// </summary>
        virtual public void reportError(int errorCode ,String param)
        {
            firePropertyChange(RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS, null, Convert.ToString(errorCode));

            if(errorTable.ContainsKey(errorCode))
            {
				String sMessageCode = (String)errorTable[errorCode]+param; 
            }
        }
        
        /// <summary>
        /// Accepts "E123" or "123". Only one leading capital E is removed, and a null string throws
        /// NullReferenceException at StartsWith.
        /// </summary>
        virtual public void reportError(String errorString)
        {
            if (errorString.StartsWith("E"))
            {
                errorString = errorString.Substring(1);
            }

            // int.Parse throws FormatException for text such as "E12a" or "EE5". Because this
            // happens before anything is sent, a malformed string publishes nothing and shows no
            // dialog.
            int errorCodeNew = int.Parse(errorString);

            // Publishes the stripped, unshifted string directly rather than through
            // firePropertyChange. So "E803" sends "803" even in Ref mode, while the dialog below
            // shows the text for 873.
            sendRGPIBCommand( 
                RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS, null, errorString);
            // The Ref shift here affects only the stored code and the message lookup, not the
            // status already sent.
            if(PWR2App.Application.DataController.CommonInputsConfigInterface.CommonConfigSourceType.Equals(Constants_Fields.SOURCE_TYPE_REF))
            {
                if(refErrors.Contains(errorCodeNew))
                {
                    errorCodeNew += 70;
                }
            }

            // The stored code is the shifted one, so ErrorCode reports 873 after "E803" in Ref
            // mode.
            m_iErrorCode = errorCodeNew;
            // The help type stays ERROR until the dialog code below resets it to RESULT. On the
            // background path that reset happens on the other thread, so this method returns with
            // the help type still ERROR.
            PWR2App.Application.ContextSensitiveHelpController.ContextSensitiveHelpType = ContextSensitiveHelpController.ERROR;
			// The header uses the unshifted string and the body uses the shifted key: "E803" in
			// Ref mode gives "Error: E803", a blank line, then the 873 text. An unknown code makes
			// the indexer return null, which concatenates as empty, leaving only the header.
			string sMessageCode = "Error: E"+errorString+"\n\n"+ErrorTable[errorCodeNew];

            // Outside a sequence, the dialog runs on its own thread and this call returns at once.
            // During a sequence, ShowMessage runs on the calling thread, so the call returns only
            // after it does.
            if(!PWR2App.Application.Sequencer.isSequencing())
            {
				// ParameterizedThreadStart hands the composed message to ShowErrorInNonUIThread as
				// an object, which that method casts back to String.
				m_objNonUIThread = new System.Threading.Thread(new ParameterizedThreadStart(ShowErrorInNonUIThread ));
				// A background thread does not keep the process alive when the foreground threads
				// end.
				m_objNonUIThread.IsBackground = true;
				m_objNonUIThread.Start(sMessageCode);
            }
            else
            {
                // In stress mode no dialog is shown, but the help type is still reset to RESULT
                // below.
                if(!PWR2App.Application.InStressMode)
                {
                    BeltaraMessageNotifier msgNotifier = BeltaraMessageNotifier.GetNotifier;

                    // Uses the application's parent form as the dialog owner when one exists.
                    // Otherwise it uses a temporary Form, which the using statement disposes after
                    // ShowMessage returns.
                    if(PWR2App.Application.PWRAppParentForm != null)
                    {
                        msgNotifier.ShowMessage(PWR2App.Application.PWRAppParentForm ,
                            ErrorDialogType.CONTROL_WINDOW , sMessageCode , 
                            null , ErrorIcons.ERROR , String.Empty , String.Empty ,
                            -1 , null ,true);
                    }
                    else
                    {
                        using (Form ownerForm = new Form())
                            msgNotifier.ShowMessage(ownerForm ,
                                ErrorDialogType.CONTROL_WINDOW , sMessageCode , 
                                null , ErrorIcons.ERROR , String.Empty , String.Empty ,
                                -1 , null ,true);
                    }

                }
                // Resets the help type after the synchronous dialog, or right away in stress mode.
                PWR2App.Application.ContextSensitiveHelpController.ContextSensitiveHelpType = ContextSensitiveHelpController.RESULT;
            }
			

        }

        //Forwards a remote variable change to the scope when remote GPIB is enabled
        protected void sendRGPIBCommand(String VariableName, String OldValue, String NewValue)
        {
            // The variable change is dropped when the static EnableRGPIB flag is off. Every caller
            // in this class passes null as the old value.
            if (PWR2App.EnableRGPIB)
                remoteDispatcher.DispatchEventToScope(VariableName, OldValue,
                                                            NewValue);
        }
        /// <summary>
        /// Thread body started by reportError(String). It follows the same stress-mode check, owner
        /// choice and ERROR icon as the synchronous branch, with the message arriving as an object.
        /// </summary>
        private void ShowErrorInNonUIThread(Object message)
        {

            // Stress mode skips the dialog, and the thread goes straight to the help-type reset.
            if(!PWR2App.Application.InStressMode)
            {
                 BeltaraMessageNotifier msgNotifier = BeltaraMessageNotifier.GetNotifier;

                // The parent form is read from this background thread. When it is null, a
                // temporary owner form is created and disposed here.
                if(PWR2App.Application.PWRAppParentForm != null)
                {
                    msgNotifier.ShowMessage(PWR2App.Application.PWRAppParentForm ,
                        ErrorDialogType.CONTROL_WINDOW , (String)message , 
                        null , ErrorIcons.ERROR , String.Empty , String.Empty ,
                        -1 , null ,true);
                }
                else
                {
                    using (Form ownerForm = new Form())
                        msgNotifier.ShowMessage(ownerForm ,
                            ErrorDialogType.CONTROL_WINDOW , (String)message , 
                            null , ErrorIcons.ERROR , String.Empty , String.Empty ,
                            -1 , null ,true);
                }

            }
            // Runs on this background thread after ShowMessage returns, so the help type switches
            // back to RESULT only once the dialog is done.
            PWR2App.Application.ContextSensitiveHelpController.ContextSensitiveHelpType = ContextSensitiveHelpController.RESULT;
			System.Threading.Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Applies no Ref shift. The status is always published, but the code is stored and a
        /// dialog is shown only for codes in the table. The dialog appears synchronously on the
        /// calling thread with a WARNING icon and without the "Error: E" header.
        /// </summary>
        virtual public void reportWarning(int warningCode)
        {
            firePropertyChange(RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS, null, Convert.ToString(warningCode));

            if(errorTable.ContainsKey(warningCode))
            {
                // Unknown warning codes leave m_iErrorCode unchanged.
                m_iErrorCode = warningCode;
                PWR2App.Application.ContextSensitiveHelpController.ContextSensitiveHelpType = ContextSensitiveHelpController.ERROR;
				string sMessageCode = (String)errorTable[warningCode];

                // Stress mode suppresses only the dialog; the stored code and the help-type
                // changes still happen.
                if(!PWR2App.Application.InStressMode)
                {
                    BeltaraMessageNotifier msgNotifier = BeltaraMessageNotifier.GetNotifier;

                    // The owner choice matches the error path: the parent form when present,
                    // otherwise a temporary form disposed after the call.
                    if (PWR2App.Application.PWRAppParentForm != null)
                    {
                        msgNotifier.ShowMessage(PWR2App.Application.PWRAppParentForm,
                            ErrorDialogType.CONTROL_WINDOW, sMessageCode,
                            null, ErrorIcons.WARNING, String.Empty, String.Empty,
                            -1, null, true);
                    }
                    else
                    {
                        using (Form ownerForm = new Form())
                            msgNotifier.ShowMessage(ownerForm,
                                ErrorDialogType.CONTROL_WINDOW, sMessageCode,
                                null, ErrorIcons.WARNING, String.Empty, String.Empty,
                                -1, null, true);
                    }
                }
                // Resets the help type only inside the known-code branch, because the switch to
                // ERROR happens only there.
                PWR2App.Application.ContextSensitiveHelpController.ContextSensitiveHelpType = ContextSensitiveHelpController.RESULT;
            }
        }
        /// <summary>
        /// Publishes the status and looks up the text. This overload leaves m_iErrorCode and the
        /// help type untouched and shows no dialog.
        /// </summary>
        virtual public void reportWarning(int warningCode , Control c)
        {
            firePropertyChange(RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS, null, Convert.ToString(warningCode));

            if(errorTable.ContainsKey(warningCode))
            {
				String sMessageCode = (String)errorTable[warningCode];
            }
        }

        /// <summary>
        /// Builds a new list on each call holding the one property name this object publishes, so a
        /// caller can change the returned list without affecting later calls.
        /// </summary>
        virtual public ArrayList submitPropertyNames()
        {
            ArrayList returnValue = ArrayList.Synchronized(new ArrayList(10));
            returnValue.Add(RGPIBPropertyNames_Fields.RGPIB_ERROR_STATUS);
            return returnValue;
        }

        /// <summary>
        /// Builds the message table without creating an instance, which skips dispatcher
        /// registration, then ends the process with exit code 1.
        /// </summary>
        [STAThread] 
        public static void Main(string[] args) 
        {
            // This still reads the maximum record length from PWR2App.Application while the
            // messages are built.
            initializeErrorTable();

            System.Environment.Exit(1);
        }
    }

}
