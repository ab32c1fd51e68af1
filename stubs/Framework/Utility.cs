// Stand-in for the common utilities (timing stopwatch and log): working replacement. The log writes to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace BrariVan.Utility.Common
{
    // Starts when constructed; Stop freezes the elapsed time.
    public class Stopwatch
    {
        private readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

        public Stopwatch Stop()
        {
            _watch.Stop();
            return this;
        }

        public double ElapsedSeconds()
        {
            return Math.Round(_watch.Elapsed.TotalSeconds, 3);
        }
    }
}

namespace BrariVan.Utility.Common.Logging
{
    using Stopwatch = BrariVan.Utility.Common.Stopwatch;

    public static class Log
    {
        public static bool IsTimingLoggingEnabled { get; set; }

        public static void Timing(Stopwatch watch, string text)
        {
            Timing(watch, text, new object[0]);
        }

        public static void Timing(Stopwatch watch, string format, params object[] args)
        {
            if (IsTimingLoggingEnabled)
            {
                Write("TIMING", Format(format, args) + " (" + watch.ElapsedSeconds().ToString(CultureInfo.InvariantCulture) + " s)");
            }
        }

        public static void Error(Exception exception)
        {
            Write("ERROR", exception == null ? string.Empty : exception.ToString());
        }

        public static void TraceIn(string format, params object[] args)
        {
            Write("IN", Format(format, args));
        }

        public static void TraceOut()
        {
            Write("OUT", string.Empty);
        }

        public static void Debug(string text)
        {
            Write("DEBUG", text);
        }

        public static void Debug(string format, params object[] args)
        {
            Write("DEBUG", Format(format, args));
        }

        public static void Warn(string format, params object[] args)
        {
            Write("WARN", Format(format, args));
        }

        public static void Warn(Exception exception)
        {
            Write("WARN", exception == null ? string.Empty : exception.ToString());
        }

        private static string Format(string format, object[] args)
        {
            if (format == null || args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }

        private static void Write(string level, string text)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + level + " " + text, "BrariVan");
        }
    }
}
