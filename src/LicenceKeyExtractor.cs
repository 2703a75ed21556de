/*
 * Stores registration keys as one multi-string registry value under the current user. Reads give
 * an empty list when the subkey or value is missing. Adding a key reads the whole list, appends to
 * it and rewrites it.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Utilities
{
    /// <summary>
    /// The stored registration keys: one multi-string value under HKEY_CURRENT_USER\Software\Utilities.
    /// </summary>
    public static class LicenceKeyExtractor
    {
        private const string KeyPath = @"Software\Utilities";
        private const string ValueName = "Keys";

        public static List<string> GetKeysValueAsListOfString()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // The null check covers a missing subkey, and the as-cast gives null for a value
                // of another kind.
                string[] keys = key?.GetValue(ValueName) as string[];
                return new List<string>(keys ?? new string[0]);
            }
        }

        public static List<aKey> GetKeysValueAsListOfAKey()
        {
            return GetKeysValueAsListOfString().ConvertAll(k => new aKey(k));
        }

        public static void SetKeyValue(string[] keys)
        {
            // CreateSubKey opens the subkey or creates it, so the first save works.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(ValueName, keys, RegistryValueKind.MultiString);
            }
        }

        public static void AddKeyValue(string key)
        {
            List<string> keys = GetKeysValueAsListOfString();
            // A key already stored is appended again, not merged.
            keys.Add(key);
            SetKeyValue(keys.ToArray());
        }
    }
}
