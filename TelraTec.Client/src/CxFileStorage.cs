using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelraTec.Client
{
    /// <summary>
    /// The app's own storage on the device: a data folder under the user's local application data
    /// (or the folder the IXDETEC_DATA_DIR environment variable names), holding the databases and,
    /// in its Logs subfolder, the log files.
    /// </summary>
    public static class CxFileStorage
    {
        public const string DataDirectoryVariable = "IXDETEC_DATA_DIR";

        /// <summary>
        /// The folder the databases live in; created when missing. Read on each access, so a test can
        /// point it elsewhere by setting the environment variable.
        /// </summary>
        public static string DatabasePath
        {
            get { return EnsureFolder(DataPath); }
        }

        /// <summary>
        /// The folder CxLog writes its daily files to.
        /// </summary>
        public static string LogPath
        {
            get { return Path.Combine(DataPath, "Logs"); }
        }

        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// Writes the bytes to the file, replacing what it held.
        /// </summary>
        public static void WriteFile(string path, IEnumerable<byte> data)
        {
            File.WriteAllBytes(path, data as byte[] ?? data.ToArray());
        }

        private static string DataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(DataDirectoryVariable);
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ixdetec");
                }
                return path;
            }
        }

        private static string EnsureFolder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
