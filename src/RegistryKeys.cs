using System;
using Microsoft.Win32;

namespace FenvaRix
{
    /// <summary>
    /// Reads and writes string values under a registry root; the program uses "CURRENT_USER".
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey RootKey;

        public RegistryKeys(string RootName)
        {
            if (RootName != "CURRENT_USER")
            {
                throw new ArgumentException("Unknown registry root: " + RootName);
            }
            RootKey = Registry.CurrentUser;
        }

        /// <summary>
        /// Returns DefaultVal when the key or the value does not exist.
        /// </summary>
        public string GetRegVal(string KeyPath, string Name, string DefaultVal)
        {
            RegistryKey Key = RootKey.OpenSubKey(KeyPath);
            if (Key == null)
            {
                return DefaultVal;
            }
            string Value = Convert.ToString(Key.GetValue(Name, DefaultVal));
            Key.Close();
            return Value;
        }

        public void CreateRegKey(string KeyPath)
        {
            RootKey.CreateSubKey(KeyPath).Close();
        }

        public void SetRegVal(string KeyPath, string Name, string Value)
        {
            RegistryKey Key = RootKey.CreateSubKey(KeyPath);
            Key.SetValue(Name, Value);
            Key.Close();
        }
    }
}
