using System;
using System.IO;

namespace ebox.tests
{
    /// <summary>
    /// One working folder for the whole test run, laid out like the program folder: the program's
    /// data files (config.ini, sys.sql, ...) are copied there and it becomes the current directory
    /// before any class that reads its path from the working directory is first used.
    /// </summary>
    public static class TestEnv
    {
        private static readonly object gate = new object();
        private static string dir;

        public static string Dir
        {
            get
            {
                lock (gate)
                {
                    if (dir == null)
                    {
                        string bin = AppDomain.CurrentDomain.BaseDirectory;
                        dir = Path.Combine(Path.GetTempPath(), "ebox-tests-" + Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(dir);
                        foreach (string file in Directory.GetFiles(bin))
                        {
                            string ext = Path.GetExtension(file).ToLowerInvariant();
                            if (ext == ".ini" || ext == ".sql" || ext == ".csv" || ext == ".json")
                                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
                        }
                        Environment.CurrentDirectory = dir;
                    }
                    return dir;
                }
            }
        }
    }
}
