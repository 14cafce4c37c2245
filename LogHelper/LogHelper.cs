/*
 * Appends timestamped text lines to log files, either under the application's ServiceLog folder or
 * at a path the caller names. One overload builds the file name from the current time at a LogType
 * granularity; the other takes the name directly. Both prefix the message with the local time and
 * create the folder if needed. Then, under a shared static lock, they either create the file or
 * append UTF-8 bytes to its end, ignoring any exception.
 */
using System;
using System.Text;
using System.IO;

namespace LogHelper
{
  /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// Shared by both log overloads, so writes from threads in this process never interleave in
        /// one file.
        /// </summary>
        private static readonly object LogLock = new object(); //同时写日志的线程一次一个

        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private LogHelper()
        {
           
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="LogInfo"></param>
        /// <param name="logType"></param>
        public static void log(string LogInfo, LogType logType)
        {
            string targetDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"ServiceLog");
            string LogFileName ;
            if(!Directory.Exists(targetDir))
                        Directory.CreateDirectory(targetDir);
            // Read once so the message timestamp and the file name come from the same instant.
            var now=DateTime.Now;
            LogInfo = string.Format("{0}:{1}{2}", now.ToString(), LogInfo, Environment.NewLine);
            switch (logType)
            {
                case LogType.PerDay:
                    LogFileName = Path.Combine(targetDir,
                           string.Format("{0}.{1}", now.ToString("yyyy-MM-dd"), "log"));
                    break;
                // The hour is not zero-padded, so hour 9 yields "yyyy-MM-dd9.log" and hour 19
                // yields "yyyy-MM-dd19.log".
                case LogType.PerHour:
                    LogFileName =Path.Combine(targetDir,
                            string.Format("{0}{1}.{2}", now.ToString("yyyy-MM-dd"), now.Hour, "log")
                            );
                    break;
                case LogType.PerMinute:
                    LogFileName = Path.Combine(targetDir,
                              string.Format("{0}{1}.{2}", now.ToString("yyyy-MM-dd"), now.ToString("HHmm"), "log")
                              );
                    break;
                case LogType.PerSecond:
                    LogFileName = Path.Combine(targetDir,
                               string.Format("{0}.{1}", now.ToString("yyyy-MM-ddHHmmss"), "log")
                               );
                    break;
                // RealTime and any undefined value land here; the millisecond is unpadded, so 7 ms
                // past a second gives "...HHmmss7.log".
                default:
                    LogFileName = Path.Combine(targetDir,
                               string.Format("{0}{1}.{2}", now.ToString("yyyy-MM-ddHHmmss"),now.Millisecond, "log")
                               );
                    break;
            }

            //文件不存在就新建一个文件
            lock (LogLock)
            try
            {
                // Only this check and write run under LogLock; building the name and creating the
                // directory above are not serialized. Any exception here is discarded by the empty
                // catch.
                if (!File.Exists(LogFileName))
                {
                    //没有就新建一个日志文件
                    File.WriteAllText(LogFileName, LogInfo, Encoding.UTF8);
                }
                else
                {

                    // OpenWrite does not truncate an existing file, and seeking to the end turns
                    // the write into an append.
                    using (var fs = File.OpenWrite(LogFileName))
                    {
                        fs.Seek(0, SeekOrigin.End);
                        var bytes = Encoding.UTF8.GetBytes(LogInfo);
                        fs.Write(bytes, 0, bytes.Length);
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
            catch { }


        }
        /// <summary>
        /// 通过日志文件名记录
        /// </summary>
        /// <param name="LogInfo"></param>
        /// <param name="LogFileName"></param>
        public static void log(string LogInfo, string LogFileName)
        {
            // The text before the last separator becomes the folder only when that separator lies
            // past index 1, e.g. "dir" + separator + "a.log" gives "dir"; otherwise the whole name
            // goes inside ServiceLog.
            var outputDir = LogFileName.LastIndexOf(Path.DirectorySeparatorChar) > 1 ? LogFileName.Substring(0, LogFileName.LastIndexOf(Path.DirectorySeparatorChar)) : string.Empty;
            var filename = LogFileName;
           LogInfo = string.Format("{0}:{1}{2}", DateTime.Now.ToString(), LogInfo,Environment.NewLine);
            if (outputDir == string.Empty) 
            {
                 outputDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceLog");
                filename = Path.Combine(outputDir, LogFileName);
            }
            if(!Directory.Exists(outputDir))
                Directory.CreateDirectory(outputDir);
            lock (LogLock)
            try
            {
                // Same create-or-append step as the time-based overload, under the same lock.
                if (!File.Exists(filename))
                {
                    File.WriteAllText(filename, LogInfo, Encoding.UTF8);
                }
                else
                {

                    using (var fs = File.OpenWrite(filename))
                    {
                        fs.Seek(0, SeekOrigin.End);
                        var bytes = Encoding.UTF8.GetBytes(LogInfo);
                        fs.Write(bytes, 0, bytes.Length);
                        fs.Flush();
                        fs.Close();
                    }
                }
                
           
            }
            catch { }
                
                
        }

        /// <summary>
        /// Forwards unchanged to log, with no separate level or filtering.
        /// </summary>
        public static void Debug(string LogInfo, LogType logType)
        {
            log(LogInfo, logType);
        }
    }
}
