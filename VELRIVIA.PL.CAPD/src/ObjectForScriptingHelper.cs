/*
 * Turns script calls from the hosted page into .NET events. Each public method takes loosely typed
 * script values as object, converts them with the invariant culture and raises one event. Nothing
 * happens when no handler is attached. If a conversion throws, the exception leaves the method and
 * no event is raised.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using VELRIVIA.BO.CAPD;
using VELRIVIACommon;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// The object the advisor page calls through window.external. Each method raises the event of
    /// the same name with the page's values converted: states by name or number, numbers and flags
    /// from whatever script type they arrive as.
    /// </summary>
    [ComVisible(true)]
    public class ObjectForScriptingHelper
    {
        public delegate void ProcessingStateHandler(ProcessingState state);
        public delegate void ApplicationStateHandler(ApplicationState state);
        public delegate void NumberOfAdvicesHandler(int numOfAdvice);
        public delegate void CopyToClipBoardHandler(string text);
        public delegate void LogHandler(LogLevel logLevel, string module, string message, string className, string methodName, int lineNumber, bool bPHI);
        public delegate void SetWindowCharacteristicsHandler(double width, double height, bool visible, bool allowHorizontalResize, bool allowVerticalResize);
        public delegate void WindowHandler();

        public event ProcessingStateHandler eventRunAdvisorProcessingState;
        public event ProcessingStateHandler eventCompleteAdvisorProcessingState;
        public event ApplicationStateHandler eventApplicationState;
        public event NumberOfAdvicesHandler eventNumberOfAdvices;
        public event CopyToClipBoardHandler eventCopyToClipBoard;
        public event LogHandler eventLog;
        public event SetWindowCharacteristicsHandler eventSetWindowCharacteristics;
        public event WindowHandler eventResetWindowCharacteristics;
        public event WindowHandler eventAutoOpenVELRIVIAWindow;

        public void runAdvisorProcessingState(object state)
        {
            eventRunAdvisorProcessingState?.Invoke(ToEnum<ProcessingState>(state));
        }

        public void completeAdvisorProcessingState(object state)
        {
            eventCompleteAdvisorProcessingState?.Invoke(ToEnum<ProcessingState>(state));
        }

        public void applicationState(object state)
        {
            eventApplicationState?.Invoke(ToEnum<ApplicationState>(state));
        }

        public void numberOfAdvices(object numOfAdvice)
        {
            // A string such as "3" parses to 3, a script number 2.5 rounds to 2 (to even), and
            // null gives 0.
            eventNumberOfAdvices?.Invoke(Convert.ToInt32(numOfAdvice, CultureInfo.InvariantCulture));
        }

        public void copyToClipBoard(object text)
        {
            // A missing text arrives as an empty string rather than null, because Convert.ToString
            // maps null to empty.
            eventCopyToClipBoard?.Invoke(Convert.ToString(text, CultureInfo.InvariantCulture));
        }

        public void log(object logLevel, object module, object message, object className, object methodName, object lineNumber, object bPHI)
        {
            // The PHI flag accepts true or 1, but a string "1" throws FormatException; an unknown
            // level name throws before the handler is reached.
            eventLog?.Invoke(ToEnum<LogLevel>(logLevel),
                Convert.ToString(module, CultureInfo.InvariantCulture),
                Convert.ToString(message, CultureInfo.InvariantCulture),
                Convert.ToString(className, CultureInfo.InvariantCulture),
                Convert.ToString(methodName, CultureInfo.InvariantCulture),
                Convert.ToInt32(lineNumber, CultureInfo.InvariantCulture),
                Convert.ToBoolean(bPHI, CultureInfo.InvariantCulture));
        }

        public void setWindowCharacteristics(object width, object height, object visible, object allowHorizontalResize, object allowVerticalResize)
        {
            // Doubles parse with a dot whatever the machine culture, so "320.5" gives 320.5;
            // booleans take true/false or "True"/"False" in any case.
            eventSetWindowCharacteristics?.Invoke(
                Convert.ToDouble(width, CultureInfo.InvariantCulture),
                Convert.ToDouble(height, CultureInfo.InvariantCulture),
                Convert.ToBoolean(visible, CultureInfo.InvariantCulture),
                Convert.ToBoolean(allowHorizontalResize, CultureInfo.InvariantCulture),
                Convert.ToBoolean(allowVerticalResize, CultureInfo.InvariantCulture));
        }

        public void resetWindowCharacteristics()
        {
            eventResetWindowCharacteristics?.Invoke();
        }

        public void autoOpenVELRIVIAWindow()
        {
            eventAutoOpenVELRIVIAWindow?.Invoke();
        }

        /// <summary>
        /// The value becomes text first, so a name in any case or a numeral such as 2 both parse. A
        /// numeral with no matching member still parses to that number, and null turns into an
        /// empty string, which Enum.Parse rejects with ArgumentException.
        /// </summary>
        private static T ToEnum<T>(object value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), Convert.ToString(value, CultureInfo.InvariantCulture), true);
        }
    }
}
