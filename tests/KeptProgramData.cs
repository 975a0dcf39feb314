using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Every test class is in this collection: its fixture gives the run a data folder of its own.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ProgramDataCollection : ICollectionFixture<KeptProgramData>
    {
        public const string Name = "Program data";
    }

    /// <summary>
    /// Before the run the program's data folder is put aside and the registry value the tests set
    /// is noted; after the run the tests' folder is removed and both are put back as they were.
    /// </summary>
    public class KeptProgramData : IDisposable
    {
        private const string SystemKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string SystemValue = "ProductName";

        private readonly string _data = TestPaths.DataFolderPath();
        private readonly string _aside;
        private readonly bool _companyExisted;
        private readonly object _value;

        public KeptProgramData()
        {
            _aside = _data + ".before-tests";
            _companyExisted = Directory.Exists(Path.GetDirectoryName(_data));
            if (Directory.Exists(_data))
            {
                Directory.Move(_data, _aside);
            }
            _value = Registry.GetValue(Registry.LocalMachine.Name + "\\" + SystemKey, SystemValue, null);
        }

        public void Dispose()
        {
            if (Directory.Exists(_data))
            {
                Directory.Delete(_data, true);
            }
            if (Directory.Exists(_aside))
            {
                Directory.Move(_aside, _data);
            }
            else if (!_companyExisted && Directory.Exists(Path.GetDirectoryName(_data)))
            {
                Directory.Delete(Path.GetDirectoryName(_data), true);
            }

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SystemKey))
            {
                if (_value != null)
                {
                    key.SetValue(SystemValue, _value);
                }
                else
                {
                    key.DeleteValue(SystemValue, false);
                }
            }
        }
    }
}
