using System;
using Microsoft.Win32;

namespace FenvaRix
{
    /// <summary>
    /// Reads and writes string values under one registry root ("CURRENT_USER" or "LOCAL_MACHINE").
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey RootKey;

        public RegistryKeys(string RootName)
        {
            switch (RootName)
            {
                case "CURRENT_USER":
                    RootKey = Registry.CurrentUser;
                    break;
                case "LOCAL_MACHINE":
                    RootKey = Registry.LocalMachine;
                    break;
                default:
                    throw new ArgumentException("Unknown registry root: " + RootName);
            }
        }

        /// <summary>
        /// Returns DefaultVal when the key or the value does not exist.
        /// </summary>
        public string GetRegVal(string KeyPath, string Name, string DefaultVal)
        {
            using (RegistryKey Key = RootKey.OpenSubKey(KeyPath))
            {
                if (Key == null)
                {
                    return DefaultVal;
                }
                return Convert.ToString(Key.GetValue(Name, DefaultVal));
            }
        }

        public void CreateRegKey(string KeyPath)
        {
            RootKey.CreateSubKey(KeyPath).Close();
        }

        public void SetRegVal(string KeyPath, string Name, string Value)
        {
            using (RegistryKey Key = RootKey.CreateSubKey(KeyPath))
            {
                Key.SetValue(Name, Value);
            }
        }
    }
}
