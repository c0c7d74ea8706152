/*
 * Sets up log4net for four named loggers and the files they write to. SetLoggingEnabled switches
 * all four between full output and a reduced level. If that fails, it falls back to
 * ConfigureRootLogger and logs the error. ConfigureRootLogger and the report-logger setup each
 * build a pattern layout and a file appender through shared helpers. Each layout carries a header
 * from BuildLogHeader, which briefly switches the thread culture to format a timestamp, version
 * and operating-system lines. ExpiringValue is placed in the global context, and log4net renders
 * it through ToString whenever a pattern refers to that property.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace App2
{
    internal sealed partial class LoggingConfigurator
    {
        private const int DefaultCapacity = 131072;

        public LoggingConfigurator()
        {
        }

        /// <summary>
        /// Each logger is fetched by name once, at type initialization. log4net returns the same
        /// logger for the same name, so levels set here apply wherever that name is used.
        /// </summary>
        internal static readonly ILog MainLogger = LogManager.GetLogger(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24667));

        internal static readonly ILog TraceLogger = LogManager.GetLogger(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24688));

        internal static readonly ILog ReportLogger = LogManager.GetLogger(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(22548));

        internal static readonly ILog AuditLogger = LogManager.GetLogger(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24709));

        internal static DateTime ExpiresAt = DateTime.MaxValue;

        /// <summary>
        /// Switches the four loggers together. Enabled gives Level.All everywhere. Disabled turns
        /// the main and audit loggers Off but keeps the trace and report loggers at Error. For
        /// example, SetLoggingEnabled(false) leaves TraceLogger at Error rather than Off.
        /// </summary>
        internal static void SetLoggingEnabled(bool enabled)
        {
            try
            {
                Level level = Level.Off;
                if (enabled)
                    level = Level.All;
                // The Level setter exists on the concrete hierarchy Logger, not on the ILogger
                // interface, which is why each logger is cast first.
                LoggerCaster.Cast(MainLogger.Logger).Level = level;
                LoggerCaster.Cast(AuditLogger.Logger).Level = level;
                LoggerCaster.Cast(TraceLogger.Logger).Level = (LogLevelEquality.AreEqual(level, Level.All) ? level : Level.Error);
                LoggerCaster.Cast(ReportLogger.Logger).Level = (LogLevelEquality.AreEqual(level, Level.All) ? level : Level.Error);
            }
            catch (Exception ex)
            {
                // If any cast or level change throws, the root logger first gets a file appender,
                // so the exception written next has an output.
                ConfigureRootLogger();
                MainLogger.Error(ex);
            }
        }

        /// <summary>
        /// Each call adds one more file appender to the root logger rather than replacing earlier
        /// ones, and sets the root threshold to Error.
        /// </summary>
        internal static void ConfigureRootLogger()
        {
            Hierarchy hierarchy = HierarchyCaster.Cast(LogManager.GetRepository());
            PatternLayout layout = CreatePatternLayout(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(23994));
            string path = Path.Combine(AppPaths.SafeBaseDirectory, StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24117));
            FileAppender appender = CreateFileAppender(layout, path);
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = Level.Error;
            // log4net treats every level as disabled while the hierarchy is not marked configured,
            // so this stored flag decides whether anything is written at all.
            hierarchy.Configured = (IntConstants.Get(53016) != 0);
        }

        /// <summary>
        /// Registers a fresh ExpiringValue under the global context property, then gives the report
        /// logger exactly one new file appender with an Error threshold.
        /// </summary>
        private static void ConfigureReportLogger()
        {
            GlobalContext.Properties[StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24136)] = new LoggingConfigurator.ExpiringValue();
            PatternLayout layout = CreatePatternLayout(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24157));
            string path = Path.Combine(AppPaths.SafeBaseDirectory, StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24117));
            FileAppender appender = CreateFileAppender(layout, path);
            Logger logger = LoggerCaster.Cast(ReportLogger.Logger);
            // Removing the existing appenders first keeps repeated calls from stacking several
            // appenders on the report logger.
            logger.RemoveAllAppenders();
            logger.AddAppender(appender);
            logger.Level = Level.Error;
        }

        /// <summary>
        /// Runs the same steps as ConfigureReportLogger, so after either call the report logger has
        /// one file appender at Error and a new ExpiringValue in the global context.
        /// </summary>
        private static void ResetReportLogger()
        {
            GlobalContext.Properties[StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24136)] = new LoggingConfigurator.ExpiringValue();
            PatternLayout layout = CreatePatternLayout(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24157));
            string path = Path.Combine(AppPaths.SafeBaseDirectory, StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24117));
            FileAppender appender = CreateFileAppender(layout, path);
            Logger logger = LoggerCaster.Cast(ReportLogger.Logger);
            logger.RemoveAllAppenders();
            logger.AddAppender(appender);
            logger.Level = Level.Error;
        }

        /// <summary>
        /// Minimal locking opens the file only while each event is written, so the file is free
        /// between writes. ActivateOptions must run after the properties are set, because that is
        /// when log4net opens the file.
        /// </summary>
        private static FileAppender CreateFileAppender(PatternLayout layout, string filePath)
        {
            FileAppender appender = new FileAppender();
            appender.AppendToFile = (IntConstants.Get(53020) != 0);
            appender.File = filePath;
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.Layout = layout;
            appender.ActivateOptions();
            return appender;
        }

        /// <summary>
        /// ActivateOptions parses the conversion pattern. The header is built once, here, so its
        /// timestamp reflects when the layout was created.
        /// </summary>
        private static PatternLayout CreatePatternLayout(string pattern)
        {
            PatternLayout layout = new PatternLayout();
            layout.ConversionPattern = pattern;
            layout.IgnoresException = (IntConstants.Get(53024) != 0);
            layout.ActivateOptions();
            layout.Header = BuildLogHeader();
            return layout;
        }

        internal static string GetVersionString() => AppPaths.AssemblyVersion;

        /// <summary>
        /// Returns the header text. If any step throws, it returns an empty string and sends the
        /// exception to the report logger.
        /// </summary>
        private static string BuildLogHeader()
        {
            string result;
            try
            {
                StringBuilder builder = new StringBuilder();
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
                // A fixed culture from the string table makes the timestamp text independent of
                // the user's regional settings. The previous cultures are saved above and put back
                // after the lines are built.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24389));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24389));
                string timestamp = DateTime.Now.ToString(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24400));
                builder.AppendLine(string.Format(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24439), timestamp));
                string version = GetVersionString();
                builder.AppendLine(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24470));
                builder.AppendLine(StringConcatenation.Concatenate(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24545), version));
                builder.AppendLine(StringConcatenation.Concatenate(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24576), FileVersion));
                builder.AppendLine(StringConcatenation.Concatenate(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24603), Environment.OSVersion.VersionString));
                builder.AppendLine(StringConcatenation.Concatenate(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(24622), Environment.OSVersion.ServicePack));
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                result = builder.ToString();
            }
            catch (Exception ex)
            {
                ReportLogger.Error(ex);
                result = string.Empty;
            }
            return result;
        }

        [Obsolete("createErrorLog is deprecated, use one of the loggers available instead")]
        internal static void LogErrorWithException(Exception exception, string message)
        {
            // Writes at Error to the report logger, whose Error threshold lets the entry through.
            ReportLogger.Error(message, exception);
        }

        public sealed partial class ExpiringValue
        {
            private DateTime timestamp = DateTime.MaxValue;

            public ExpiringValue()
            {
            }

            /// <summary>
            /// While timestamp still equals DateTime.MaxValue, the result depends on a stored
            /// constant rather than elapsed time, so now.Subtract never runs on MaxValue. Otherwise
            /// a text is returned only once more than a configured number of seconds have passed;
            /// in every other case the property renders blank.
            /// </summary>
            public override string ToString()
            {
                DateTime now = DateTime.Now;
                if ((byte)(DateTimeComparer.IsSameDateTime(timestamp, DateTime.MaxValue) ? IntConstants.Get(117443) : now.Subtract(timestamp).TotalSeconds > IntConstants.cd3bd7b5795880644f3626c5a208bb9f9(117435) ? 1 : 0) != 0)
                    return RestartAndRender();
                return string.Empty;
            }
        }
    }
}
