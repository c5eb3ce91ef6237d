using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ZTools
{
    /// <summary>
    /// Writes timestamped lines to a daily log file in the "log" folder beside the program
    /// (for example log/2024-05-01.log). Logging never throws: when the file cannot be written
    /// the line is dropped.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();
        private static StreamWriter _writer;
        private static string _fileName;

        /// <summary>The folder the log files go to: "log" beside the program.</summary>
        public static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"); }
        }

        /// <summary>Writes a marker line naming the calling method.</summary>
        public static void Debug()
        {
            string caller = "";
            try { caller = new StackFrame(1).GetMethod()?.Name; } catch { }
            Write("DEBUG", caller);
        }

        public static void Debug(string msg) { Write("DEBUG", msg); }

        /// <summary>Writes the message with the line number and method it came from.</summary>
        public static void Debug(string msg, int line, string member)
        {
            Write("DEBUG", msg + " (" + member + ":" + line + ")");
        }

        public static void Debug(string format, params object[] args) { Write("DEBUG", Format(format, args)); }

        public static void Info(string msg) { Write("INFO", msg); }

        public static void Info(string format, params object[] args) { Write("INFO", Format(format, args)); }

        public static void Warn(string msg) { Write("WARN", msg); }

        public static void Warn(string format, params object[] args) { Write("WARN", Format(format, args)); }

        public static void Error(string msg) { Write("ERROR", msg); }

        public static void Error(string format, params object[] args) { Write("ERROR", Format(format, args)); }

        public static void Error(Exception ex) { Write("ERROR", ex?.ToString()); }

        public static void Fatal(string msg) { Write("FATAL", msg); }

        public static void Fatal(Exception ex) { Write("FATAL", ex?.ToString()); }

        private static string Format(string format, object[] args)
        {
            try { return args == null || args.Length == 0 ? format : string.Format(format, args); }
            catch (FormatException) { return format + " " + string.Join(", ", args); }
        }

        private static void Write(string level, string msg)
        {
            try
            {
                DateTime now = DateTime.Now;
                string line = now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] ["
                    + Thread.CurrentThread.ManagedThreadId + "] " + msg;
                lock (_lock)
                {
                    string fileName = Path.Combine(LogFolder, now.ToString("yyyy-MM-dd") + ".log");
                    if (_writer == null || fileName != _fileName)
                    {
                        _writer?.Dispose();
                        _writer = null;
                        Directory.CreateDirectory(LogFolder);
                        _writer = new StreamWriter(new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
                        _writer.AutoFlush = true;
                        _fileName = fileName;
                    }
                    _writer.WriteLine(line);
                }
            }
            catch
            {
                // A log line that cannot be written is dropped; logging must not stop the caller.
            }
        }
    }
}
