using System;
using System.IO;
using System.Reflection;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Folders the tests work in.
    /// </summary>
    internal static class TestPaths
    {
        /// <summary>
        /// Gives the string handler the program's English strings, as the main window does.
        /// </summary>
        public static void UseProgramStrings()
        {
            StringHandlerST.Instance.ResManager = new System.Resources.ResourceManager("QuaroTro.QuaroTro", typeof(TracerST).Assembly);
        }

        /// <summary>
        /// A file the program's build puts beside it, copied beside the tests.
        /// </summary>
        public static string ProgramFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        public static string NewTempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "quarotro-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The program's data folder, as its classes build it from the assembly attributes.
        /// </summary>
        public static string DataFolder()
        {
            string dir = DataFolderPath();
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string DataFolderPath()
        {
            Assembly program = typeof(TracerST).Assembly;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                program.GetCustomAttribute<AssemblyCompanyAttribute>().Company,
                program.GetCustomAttribute<AssemblyProductAttribute>().Product);
        }
    }
}
