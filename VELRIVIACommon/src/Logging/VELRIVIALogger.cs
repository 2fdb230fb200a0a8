/*
 * Writes log lines from every part to one shared file. A lazily created singleton opens the file
 * for appending, with shared read/write access and auto-flush. Each entry is filtered by level and
 * PHI flag, then formatted. All public overloads funnel into Write, and one lock guards both
 * creation and each write, so lines from different threads are not interleaved.
 */
using System;
using System.IO;

namespace VELRIVIACommon
{
    /// <summary>
    /// Severity of a log entry; entries below the configured level are not written.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Write compares levels by number, so this order, Trace lowest and Error highest, decides
        /// what is filtered.
        /// </summary>
        Trace,
        Info,
        Warn,
        Error
    }

    /// <summary>
    /// The one logger of all parts. Each entry is one line with time, level, module, class and
    /// message. An entry flagged PHI is written only while PHI logging is on.
    /// Settings, read once from the environment: VELRIVIA_LOG_FILE (default VELRIVIA.log in the temp
    /// folder), VELRIVIA_LOG_LEVEL (Trace, Info, Warn or Error; default Info) and VELRIVIA_LOG_PHI
    /// (true turns PHI logging on; default off).
    /// </summary>
    public class VELRIVIALogger
    {
        /// <summary>
        /// Shared by GetInstance and Write, so the first creation and every file write are
        /// serialized on the same monitor.
        /// </summary>
        private static readonly object _sync = new object();
        private static VELRIVIALogger _instance;

        private readonly TextWriter _writer;
        private readonly LogLevel _level;
        private readonly bool _logPHI;

        /// <summary>
        /// Internal, so code in this assembly can log to any TextWriter with chosen settings,
        /// without the environment.
        /// </summary>
        internal VELRIVIALogger(TextWriter writer, LogLevel level, bool logPHI)
        {
            _writer = writer;
            _level = level;
            _logPHI = logPHI;
        }

        public static VELRIVIALogger GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    string path = Environment.GetEnvironmentVariable("VELRIVIA_LOG_FILE");
                    if (string.IsNullOrEmpty(path))
                        path = Path.Combine(Path.GetTempPath(), "VELRIVIA.log");
                    LogLevel level;
                    // TryParse ignores case, so "warn" works; null or an unknown name falls back
                    // to Info. Numerals parse too: "3" gives Error, and "7" gives a level above
                    // Error, so nothing is written.
                    if (!Enum.TryParse(Environment.GetEnvironmentVariable("VELRIVIA_LOG_LEVEL"), true, out level))
                        level = LogLevel.Info;
                    // Only the word true, in any case, turns PHI logging on; "1" or "yes" leave it
                    // off.
                    bool logPHI = string.Equals(Environment.GetEnvironmentVariable("VELRIVIA_LOG_PHI"), "true", StringComparison.OrdinalIgnoreCase);
                    // If the file cannot be opened, the exception leaves GetInstance with
                    // _instance still null, so the next call tries again.
                    var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    _instance = new VELRIVIALogger(new StreamWriter(stream) { AutoFlush = true }, level, logPHI);
                }
                return _instance;
            }
        }

        public bool IsPHIBeingLogged()
        {
            return _logPHI;
        }

        public void Log(LogLevel logLevel, string module, string message, string className, string methodName, int lineNumber, bool bPHI = false)
        {
            // Method name and line number are folded into the message, e.g. "Save(42): done".
            Write(logLevel, bPHI, module, className, string.Format("{0}({1}): {2}", methodName, lineNumber, message));
        }

        public void Info(string module, string className, string message, bool bPHI = false)
        {
            Write(LogLevel.Info, bPHI, module, className, message);
        }

        public void InfoFormat(string module, string className, string format, params object[] args)
        {
            Write(LogLevel.Info, false, module, className, format, args);
        }

        public void InfoFormat(string module, string className, bool bPHI, string format, params object[] args)
        {
            Write(LogLevel.Info, bPHI, module, className, format, args);
        }

        public void Warn(string module, string className, string message)
        {
            Write(LogLevel.Warn, false, module, className, message);
        }

        public void WarnFormat(string module, string className, string format, params object[] args)
        {
            Write(LogLevel.Warn, false, module, className, format, args);
        }

        public void Error(string module, string className, string message)
        {
            Write(LogLevel.Error, false, module, className, message);
        }

        public void ErrorFormat(string module, string className, string format, params object[] args)
        {
            Write(LogLevel.Error, false, module, className, format, args);
        }

        public void ErrorFormat(string module, string className, bool bPHI, string format, params object[] args)
        {
            Write(LogLevel.Error, bPHI, module, className, format, args);
        }

        public void TraceFormat(string module, string className, string format, params object[] args)
        {
            Write(LogLevel.Trace, false, module, className, format, args);
        }

        public void TraceFormat(string module, string className, bool bPHI, string format, params object[] args)
        {
            Write(LogLevel.Trace, bPHI, module, className, format, args);
        }

        private void Write(LogLevel level, bool bPHI, string module, string className, string format, params object[] args)
        {
            if (level < _level || (bPHI && !_logPHI))
                return;
            // With no args the format is used as it is, so braces in a plain message need no
            // escaping; with args, a bad placeholder makes string.Format throw.
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            // Newlines become spaces so an entry stays on one line, and the level is padded to
            // five characters, e.g. "INFO " beside "ERROR".
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1,-5} [{2}] {3}: {4}",
                DateTime.Now, level.ToString().ToUpperInvariant(), module, className,
                (message ?? string.Empty).Replace("\r", " ").Replace("\n", " "));
            lock (_sync)
            {
                _writer.WriteLine(line);
            }
        }
    }

    /// <summary>
    /// Traces the entry to and exit from a scope: create it in a using statement.
    /// </summary>
    public sealed class VELRIVIATracer : IDisposable
    {
        private readonly string _module;
        private readonly string _className;

        /// <summary>
        /// Enter is written now and Exit on Dispose, both at Trace level, so they appear only when
        /// the level is Trace.
        /// </summary>
        public VELRIVIATracer(string module, string className)
        {
            _module = module;
            _className = className;
            VELRIVIALogger.GetInstance().TraceFormat(_module, _className, "Enter");
        }

        public void Dispose()
        {
            VELRIVIALogger.GetInstance().TraceFormat(_module, _className, "Exit");
        }
    }
}
