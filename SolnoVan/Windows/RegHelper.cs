/*
 * Stores, reads and removes one string value under a three-level registry key beneath
 * HKEY_LOCAL_MACHINE, with key and value names taken from UIHelper.DecryptString. GetRegPath opens
 * the existing chain for writing. IsRegPath checks the chain and can build its two lower levels,
 * while CreateMainPath always builds them. Create writes the value, and GetAC and Delete read and
 * remove it, swallowing exceptions. Three internal helpers act only when two int keys XOR to a set
 * number.
 */
using System;
using Microsoft.Win32;

namespace SolnoVan.Windows
{
    public static class RegHelper
    {
        //根路径
        public static RegistryKey GetRegPath()
        {
            // OpenSubKey returns null for a missing key, so a missing level makes the next call
            // throw; GetAC and Delete catch that.
            return Registry.LocalMachine.OpenSubKey(UIHelper.DecryptString(375271703), true).OpenSubKey(UIHelper.DecryptString(375271702), true).OpenSubKey(UIHelper.DecryptString(375271705), true);
        }

        //是否存在路径
        public static bool IsRegPath(bool isCreate)
        {
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey subKey = localMachine.OpenSubKey(UIHelper.DecryptString(375271703), true);
            RegistryKey registryKey = subKey.OpenSubKey(UIHelper.DecryptString(375271702), true);
            
            bool result = true;
            
            // Without isCreate, a missing middle key returns false and the lowest level is never
            // opened.
            if (registryKey == null && !isCreate)
            {
                result = false;
            }
            else
            {
                //主路径
                RegistryKey value = registryKey ?? CreateMainPath(subKey);
                // Opens the lowest level under either the existing or the just-created middle key.
                registryKey = value.OpenSubKey(UIHelper.DecryptString(375271705), true);
                
                if (registryKey == null)
                {
                    if (isCreate)
                    {
                        //子路径
                        registryKey = CreateChildPath(value);
                    }
                    else
                    {
                        result = false;
                    }
                }
                value.Close();
            }
            subKey.Close();
            // Still null when the lowest level was missing and isCreate was false.
            if (registryKey != null)
            {
                registryKey.Close();
            }
            return result;
        }

        //取键值
        public static object GetValue(RegistryKey registryKey, string name)
        {
            return registryKey.GetValue(name);
        }

        //取激活码
        public static string GetAC()
        {
            string result = string.Empty;
            try
            {
                // A missing key or value throws inside this call, so the result stays empty.
                result = GetValue(GetRegPath(), UIHelper.DecryptString(375271704)).ToString();
            }
            catch
            {
            }
            return result;
        }

        //建立主路径
        public static RegistryKey CreateMainPath()
        {
            RegistryKey localMachine = Registry.LocalMachine;

            // CreateSubKey below opens an existing key or creates it, so calling this repeatedly
            // is harmless.
            RegistryKey subKey = localMachine.OpenSubKey(UIHelper.DecryptString(375271703), true);
            //主路径
            RegistryKey value = CreateMainPath(subKey);
            //子路径
            RegistryKey result = CreateChildPath(value);

            return result;
        }

        private static RegistryKey CreateMainPath(RegistryKey subRegPath)
        {
            return subRegPath.CreateSubKey(UIHelper.DecryptString(375271702));
        }

        //子路径
        private static RegistryKey CreateChildPath(RegistryKey mainRegPath)
        {
            return mainRegPath.CreateSubKey(UIHelper.DecryptString(375271705));
        }

        //创建
        public static void Create(string value)
        {
            RegistryKey registryKey = CreateMainPath();
            // Overwrites any value already stored under this name.
            registryKey.SetValue(UIHelper.DecryptString(375271704), value, RegistryValueKind.String);
        }

        //删除
        public static void Delete()
        {
            try
            {
                // DeleteValue throws when the value is absent; that case is ignored.
                GetRegPath().DeleteValue(UIHelper.DecryptString(375271704));
            }
            catch
            {
            }
        }

        internal static string FormatText(string format, object arg, int key1, int key2)
        {
            // Formats only when the XOR is 75, e.g. key1 40 and key2 99.
            switch ((key2 ^ key1))
            {
                case 75:
                    return string.Format(format, arg);
                default:
                    while (true) { }
            }
        }

        internal static System.Drawing.Icon GetMainIcon(AppSession session, int key1, int key2)
        {
            // Matches 40, e.g. key1 8 and key2 32.
            switch ((key2 ^ key1))
            {
                case 40:
                    return session.MainIcon;
                default:
                    while (true) { }
            }
        }

        internal static bool TextMatches(string text, string value, int key1, int key2)
        {
            // Matches 68, e.g. key1 4 and key2 64; comparison is ordinal and case-sensitive.
            switch ((key2 ^ key1))
            {
                case 68:
                    return string.Equals(text, value);
                default:
                    while (true) { }
            }
        }
    }
}
