/*
 * Exercises the shared error notifier against the single PWR2App: how reported codes are stored,
 * how errors from a Ref source are remapped, and when an ErrorStatus line reaches the scope. Scope
 * output is captured from standard output. Because the application object is shared, the
 * constructor resets its state before every test and Dispose puts the console back.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zalrotor.Scope.Applications.PWR;
using Zalrotor.Scope.Applications.PWR.interfaces.constants;
using Zalrotor.Scope.Applications.PWR.util;
using Zalrotor.Scope.Applications.Util;

namespace PWR.Tests
{
    // All tests that touch the shared application and standard output stay in this one class,
    // so that xunit runs them one after another.
    public class ErrorNotifierTests : IDisposable
    {
        private readonly PWR2App app = PWR2App.Application;
        private readonly StringWriter scope = new StringWriter();
        private readonly TextWriter console = Console.Out;

        /// <summary>
        /// xunit builds a fresh instance for each test, so this reset runs before each one and
        /// gives every test the same starting point.
        /// </summary>
        public ErrorNotifierTests()
        {
            app.InStressMode = true;
            app.Sequencer.setSequencing(true);
            app.DataController.CommonInputsConfigInterface.CommonConfigSourceType = Constants_Fields.SOURCE_TYPE_LIVE;
            PWR2App.EnableRGPIB = false;
            // From here on the scope dispatcher writes into the scope writer, so an empty string
            // means nothing was sent.
            Console.SetOut(scope);
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }

        [Fact]
        public void StartBuildsTheTableAndExitsWithStatusOne()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(ErrorNotifier).Assembly.Location + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process program = Process.Start(start))
            {
                // Reading standard error to its end before waiting keeps the child from blocking
                // on a full pipe.
                string errors = program.StandardError.ReadToEnd();
                program.WaitForExit();
                Assert.Equal(1, program.ExitCode);
                Assert.Equal("", errors);
            }
        }

        [Fact]
        public void ErrorTableNamesTheMaximumRecordLength()
        {
            Assert.NotNull(ErrorNotifier.Notifier);
            // Both the record-length error and its Ref counterpart quote 2000000, the value
            // ApplicationInputs returns as the maximum record length.
            Assert.Contains("2000000", (string)ErrorNotifier.ErrorTable[104]);
            Assert.Contains("2000000", (string)ErrorNotifier.ErrorTable[174]);
            Assert.Equal("", ErrorNotifier.ErrorTable[0]);
        }

        [Fact]
        public void ReportErrorByStringMapsRefErrorsAndTellsTheScope()
        {
            // With sequencing off, the E-prefixed code is still stored as 104, but nothing is sent
            // to the scope.
            app.Sequencer.setSequencing(false);
            ErrorNotifier.Notifier.reportError("E104");
            Assert.Equal(104, ErrorNotifier.Notifier.ErrorCode);
            Assert.Equal("", scope.ToString());

            app.Sequencer.setSequencing(true);
            PWR2App.EnableRGPIB = true;
            app.DataController.CommonInputsConfigInterface.CommonConfigSourceType = Constants_Fields.SOURCE_TYPE_REF;
            // The same error without the E prefix, from a Ref source, is stored as 174, while the
            // help context stays RESULT and the scope line carries the unmapped 104.
            ErrorNotifier.Notifier.reportError("104");
            Assert.Equal(174, ErrorNotifier.Notifier.ErrorCode);
            Assert.Equal(ContextSensitiveHelpController.RESULT, app.ContextSensitiveHelpController.ContextSensitiveHelpType);
            Assert.Contains("scope: ErrorStatus = 104", scope.ToString());
        }

        [Fact]
        public void ReportWarningSetsTheCodeOfAKnownWarningOnly()
        {
            ErrorNotifier.Notifier.reportWarning(404);
            Assert.Equal(404, ErrorNotifier.Notifier.ErrorCode);
            // 999 is not a known warning, so the 404 from the previous call is kept.
            ErrorNotifier.Notifier.reportWarning(999);
            Assert.Equal(404, ErrorNotifier.Notifier.ErrorCode);
        }

        [Fact]
        public void ReportErrorByCodeSendsTheRefStatusOnlyWhenRemoteGPIBIsOn()
        {
            app.DataController.CommonInputsConfigInterface.CommonConfigSourceType = Constants_Fields.SOURCE_TYPE_REF;
            ErrorNotifier.Notifier.reportError(104);
            Assert.Equal("", scope.ToString());

            PWR2App.EnableRGPIB = true;
            ErrorNotifier.Notifier.reportError(104);
            // Comparing the whole output shows exactly one line was written, now carrying the
            // mapped 174.
            Assert.Equal("scope: ErrorStatus = 174" + Environment.NewLine, scope.ToString());
        }
    }
}
