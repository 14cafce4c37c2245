using System;
using System.IO;
using Quarovel.Tools.ConfigFile;

namespace VPSController.VpsUtility
{
    public class EvteToHost
    {
        private EvteToHost() { }

        /// <summary>
        /// 获取ftp备份根目录
        /// </summary>
        public static string BackupFtpRoot()
        {
            // IniFile.FilePath is static and shared with other readers, so it is reset before
            // every read. Here it points at the application base directory.
            IniFile.FilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VMConfig.ini");
            return IniFile.read("SERVER", "serverFtpDir");
        }

        public static string VmRoot()
        {
            IniFile.FilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VMConfig.ini");
            return IniFile.read("EvteTo", "VMDestinationDir");
        }

        /// <summary>
        /// 获取用户备份目录
        /// </summary>
        public static string userBackupFtpRoot(String UserId)
        {
            // Appends the user id as a subfolder of the FTP root read from the ini. An empty root
            // yields the bare id.
            return System.IO.Path.Combine(BackupFtpRoot(), UserId);
        }

        /// <summary>
        /// 获取指定路径下的文件（包括子文件夹)路径下文件的大小，以Byte计算
        /// </summary>
        /// <param name="directoryPath">指定路径名</param>
        /// <returns>计算的结果</returns>
        public static long getDirectorySize(string directoryPath)
        {
            long TotalFileSize = 0;

            // A missing directory throws ArgumentException rather than returning 0. An empty
            // directory returns 0.
            if (!System.IO.Directory.Exists(directoryPath))
            {
                throw new ArgumentException("对不起，提供的文件夹未能找到.", "directoryPath");
            }

            else
            {
                DirectoryInfo di = new DirectoryInfo(directoryPath);

                FileInfo[] fiArrary = di.GetFiles();
                foreach (FileInfo fi in fiArrary)
                {
                    // Skips entries that vanished between listing and reading their length.
                    if (fi.Exists)
                        TotalFileSize += fi.Length;
                }

                DirectoryInfo[] diArray = di.GetDirectories();

                foreach (DirectoryInfo d in diArray)
                {
                    string FilePath = System.IO.Path.Combine(directoryPath, d.Name);
                    // Recurses into every subdirectory, so the total covers the whole tree.
                    TotalFileSize += getDirectorySize(FilePath);
                }
            }

            return TotalFileSize;
        }

        /// <summary>
        /// 获取指定路径下的文件（ 不包括子文件夹)路径下文件的大小，以Byte计算
        /// </summary>
        /// <param name="FilePath">指定路径名</param>
        /// <returns>计算的结果</returns>
        public static long getFileSize(string FilePath)
        {
            if (!System.IO.File.Exists(FilePath))
            {
                throw new ArgumentException("对不起， 提供的文件未能找到.", "FilePath");
            }
            else
            {
                FileInfo fi = new FileInfo(FilePath);
                return fi.Length;
            }
        }

        /// <summary>
        /// 获取指定路径下的第一级文件夹
        /// </summary>
        public static string[] directoryList(string ParentDirectory)
        {
            if (!System.IO.Directory.Exists(ParentDirectory))
            {
                throw new ArgumentException("对不起，未能找到所需路径", "ParentDirectory");
            }

            // Returns full paths of the immediate subdirectories only.
            return System.IO.Directory.GetDirectories(ParentDirectory);
        }

        /// <summary>
        /// 获取指定路径下的所有文件
        /// </summary>
        public static string[] fileList(string ParentDirectory)
        {
            if (!System.IO.Directory.Exists(ParentDirectory))
            {
                throw new ArgumentException("对不起，未能找到所需路径", "ParentDirectory");
            }
            return System.IO.Directory.GetFiles(ParentDirectory);
        }

        /// <summary>
        /// 获取指定路径下符合模式的文件
        /// </summary>
        public static string[] fileList(string ParentDirectory, string FilePattern)
        {
            if (!System.IO.Directory.Exists(ParentDirectory))
            {
                throw new ArgumentException("对不起，未能找到所需路径", "ParentDirectory");
            }
            // FilePattern uses Directory.GetFiles wildcards, for example "*.vmx" from GsxVM.
            return System.IO.Directory.GetFiles(ParentDirectory, FilePattern);
        }
    }
}
