/*
 * Appends lines of the form "time [title] text" under a log folder. One lock serializes writers
 * from all threads. A new file starts on the first write, after Init, or once the current file
 * exceeds maxSize (10485760 bytes, 10 MB, by default).
 */
using System;
using System.IO;

namespace alvivik.utils
{
    /// <summary>
    /// 日志：每行带时间，写在日志目录下，当前文件超过最大字节数后换一个新文件
    /// </summary>
    public static class LogHelper
    {
        private static readonly object logLock = new object();
        private static string logPath = Path.Combine(Environment.CurrentDirectory, "log");
        private static long maxSize = 10485760;
        private static string logFile;
        private static int fileIndex;

        public static void Init(string path, long maxBytes)
        {
            lock (logLock)
            {
                // Logs go into a log subfolder of path, not into path itself.
                logPath = Path.Combine(path, "log");
                maxSize = maxBytes;
                logFile = null;
            }
        }

        public static void WriteLog(string title, string text)
        {
            lock (logLock)
            {
                Directory.CreateDirectory(logPath);
                // The size is checked before each write, so a file can grow one line past the
                // limit.
                if (logFile == null || (File.Exists(logFile) && new FileInfo(logFile).Length > maxSize))
                    logFile = Path.Combine(logPath, $"{DateTime.Now:yyyyMMdd_HHmmss}_{++fileIndex}.log");
                File.AppendAllText(logFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{title}] {text}{Environment.NewLine}");
            }
        }
    }
}
