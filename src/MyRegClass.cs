using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace MelvaZo
{
    class MyRegClass
    {
        //获得指定目录的路径
        public static string GetSpecialFolder(string dirName)
        {
            // The leading backslash is removed by OpenRegistryPath.
            using (RegistryKey folders = OpenRegistryPath(Registry.CurrentUser, @"\software\microsoft\windows\currentversion\explorer\shell folders"))
            {
                // Throws if the key or value is missing.
                string value = folders.GetValue(dirName).ToString();
                return value;
            }
        }

        private static RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            // Drops the leading backslash and adds a trailing one so each loop step takes one key
            // name.
            s = s.Remove(0, 1) + @"\";
            while (s.IndexOf(@"\") != -1)
            {
                // Returns null on a missing subkey; the next step then throws. Each key is closed
                // once its subkey is open (closing a root key such as HKCU does nothing).
                RegistryKey parent = root;
                root = root.OpenSubKey(s.Substring(0, s.IndexOf(@"\")));
                parent.Close();
                s = s.Remove(0, s.IndexOf(@"\") + 1);
            }
            return root;
        }
    }
}
