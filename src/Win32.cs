/*
 * Plain file system helpers built on System.IO. GetDirFile lazily lists directories, optionally
 * recursing, and then the files that match a name filter; each entry is filled by
 * GetFileInformation. The file index comes from GetFileInformationByHandle on Windows and from
 * libc stat elsewhere. Tolong packs a drive letter and a record number into one key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MelvaZo
{
    /// <summary>
    /// 文件系统的读取:目录下的文件和目录, 文件信息及文件索引号(NTFS 的 MFT 记录号)
    /// </summary>
    class Win32
    {
        /// <summary> 驱动器字母(高位)和 mft 号(低 32 位)合成一个键 </summary>
        public static long Tolong(byte driveAscii, int mftId)
        {
            // Example: 'C' (67) with record 5 gives 67 * 2^32 + 5 = 287762808837. The uint cast
            // stops a negative id from filling the high 32 bits.
            return ((long)driveAscii << 32) | (uint)mftId;
        }

        public static List<string> GetDirInDir(string thePath)
        {
            return new List<string>(Directory.GetDirectories(thePath));
        }

        /// <summary> 读取文件或目录的大小和时间 </summary>
        public static bool GetFileInfoEx(ref MyFileInfoClass fln, string fullPath)
        {
            // The directory check comes first. A path that is neither a directory nor a file
            // yields a FileInfo whose Exists is false.
            FileSystemInfo fi = Directory.Exists(fullPath) ? (FileSystemInfo)new DirectoryInfo(fullPath) : new FileInfo(fullPath);
            if (!fi.Exists) return false;
            fln.DirYn = fi is DirectoryInfo;
            fln.FileSize = fln.DirYn ? 0 : ((FileInfo)fi).Length;
            fln.FileWriteTime = fi.LastWriteTime;
            fln.FileCreationTime = fi.CreationTime;
            return true;
        }

        /// <summary> 读取文件的大小、时间和索引号(Linux 上是 inode, ntfs-3g 上与 MFT 记录号相同) </summary>
        public static bool GetFileInformation(string fullPath, ref MyFileInfoClass fln)
        {
            if (!GetFileInfoEx(ref fln, fullPath)) return false;
            try
            {
                // If reading the index fails, the error is swallowed and id keeps whatever value
                // it had.
                fln.id = GetFileIndex(fullPath);
            }
            catch (Exception) { }
            return true;
        }

        [DllImport("libc", EntryPoint = "stat", SetLastError = true)]
        static extern int stat(string path, byte[] buf);

        [StructLayout(LayoutKind.Sequential)]
        struct BY_HANDLE_FILE_INFORMATION
        {
            public uint Attributes;
            public long Creation, Access, Write;
            public uint VolumeSerial, SizeHigh, SizeLow, Links, IndexHigh, IndexLow;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetFileInformationByHandle(Microsoft.Win32.SafeHandles.SafeFileHandle h, out BY_HANDLE_FILE_INFORMATION info);

        static int GetFileIndex(string fullPath)
        {
            if (Path.DirectorySeparatorChar == '\\')
            {
                // Opening a directory this way throws on Windows. The caller catches it, so
                // directories keep their previous id.
                using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    BY_HANDLE_FILE_INFORMATION info;
                    // Only the low 32 bits of the index are returned, and 0 if the call fails.
                    return GetFileInformationByHandle(fs.SafeFileHandle, out info) ? (int)info.IndexLow : 0;
                }
            }
            byte[] buf = new byte[256];
            // struct stat: st_dev 8 字节后是 st_ino
            return stat(fullPath, buf) == 0 ? (int)BitConverter.ToInt64(buf, 8) : 0;
        }

        /// <summary>
        /// 目录下的文件和目录, FileName 为全路径; filter 按 logic 过滤文件名(目录不过滤)
        /// </summary>
        public static IEnumerable<MyFileInfoClass> GetDirFile(string thePath, bool subDirsYn, string filter, LogicFilter logic, OpenFlags flags)
        {
            // The regex is built once per call and is case-insensitive. With an empty filter it
            // stays null, but NameMatch returns true before it is used.
            Regex reg = logic == LogicFilter.RegEx && !string.IsNullOrEmpty(filter) ? new Regex(filter, RegexOptions.IgnoreCase) : null;
            // Each directory is yielded, then optionally its whole subtree, and then this
            // directory's files. An access error from GetDirectories reaches whoever enumerates
            // the results.
            foreach (string dir in Directory.GetDirectories(thePath))
            {
                if (flags != OpenFlags.OnlyFile)
                {
                    MyFileInfoClass d = new MyFileInfoClass();
                    if (GetFileInformation(dir, ref d)) { d.FileName = dir; yield return d; }
                }
                if (subDirsYn)
                {
                    foreach (MyFileInfoClass f in GetDirFile(dir, true, filter, logic, flags)) yield return f;
                }
            }
            // OnlyDir stops before the files. OnlyFile hides directories but still descends into
            // them when subDirsYn is set.
            if (flags == OpenFlags.OnlyDir) yield break;
            foreach (string file in Directory.GetFiles(thePath))
            {
                if (!NameMatch(Path.GetFileName(file), filter, logic, reg)) continue;
                MyFileInfoClass f = new MyFileInfoClass();
                if (GetFileInformation(file, ref f)) { f.FileName = file; yield return f; }
            }
        }

        static bool NameMatch(string name, string filter, LogicFilter logic, Regex reg)
        {
            if (string.IsNullOrEmpty(filter)) return true;
            // Both name and filter are lowercased, so the regex also sees the lowercase name. Any
            // logic value not listed falls back to a substring test.
            name = name.ToLower();
            string low = filter.ToLower();
            switch (logic)
            {
                case LogicFilter.Equals: return name == low;
                case LogicFilter.StartWith: return name.StartsWith(low);
                case LogicFilter.EndWith: return name.EndsWith(low);
                case LogicFilter.RegEx: return reg.IsMatch(name);
                default: return name.Contains(low);
            }
        }
    }
}
