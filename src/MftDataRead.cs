/*
 * Reads an NTFS volume's master file table straight from the raw device rather than through the
 * file system API. OpenDisk opens the device and takes the sector, cluster and record sizes and
 * the table's start offset from the boot sector; ReadBytes, FixUp and ReadRunList all depend on
 * those fields. ReadRecords loads record 0 to get the table's own run list, reads the whole table
 * into memory, and merges each in-use record and its extension records into one RecordData per
 * base record number. ReadAllFiles turns the kept names into file entries, and ReadAdsFiles
 * returns the named data streams. ByteDataToMemory and SaveDataToFile read a run list back through
 * the same device stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;
using MelvaZo;

namespace MftDataRead
{
    /// <summary>
    /// 已读入的 NTFS 分区 MFT
    /// </summary>
    public class mftClass
    {
        public MftFileInfoClass MftFiles = new MftFileInfoClass();
        public string DriveLetter = "";
    }
}

namespace MelvaZo
{
    /// <summary>
    /// 直接读取 NTFS 分区的主文件表(MFT):引导扇区, $MFT 的数据运行, 记录修正, 标准信息, 文件名和数据属性
    /// </summary>
    public class MftDataRead
    {
        public class BaseFileInfo
        {
            public MyFileInfoClass fln;
        }

        /// <summary> 有多个文件名(硬链接)的记录号 </summary>
        public HashSet<int> HardLinkIds = new HashSet<int>();
        /// <summary> 不列出的备用数据流名称,用“,”分开 </summary>
        public string AdsNotName = "";

        /// <summary>
        /// Raw device stream. OpenDisk sets it, ReadBytes reads through it, and ReadRecords closes
        /// it when it finishes.
        /// </summary>
        FileStream disk;
        /// <summary>
        /// All three are byte counts taken from the boot sector. sectorSize stays 0 until a boot
        /// sector has been parsed, and ReadBytes then aligns to 512.
        /// </summary>
        int clusterSize, recordSize, sectorSize;
        /// <summary>
        /// Byte offset of the table's first record (record 0) on the volume.
        /// </summary>
        long mftStart;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        /// <summary>
        /// 打开分区并读取引导扇区; Windows 上是 \\.\X:, 其他系统上是挂载点的设备(/proc/mounts)
        /// </summary>
        public bool OpenDisk(DriveInfo drive)
        {
            try
            {
                string root = drive.RootDirectory.FullName;
                if (Path.DirectorySeparatorChar == '\\')
                {
                    // "C:\" becomes \\.\C:. 0x80000000 is GENERIC_READ, share mode 3 allows other
                    // readers and writers, and creation mode 3 is OPEN_EXISTING.
                    SafeFileHandle h = CreateFile(@"\\.\" + root.Substring(0, 2), 0x80000000, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                    if (h.IsInvalid) return false;
                    disk = new FileStream(h, FileAccess.Read);
                }
                else
                {
                    string source = null;
                    root = root.TrimEnd('/');
                    // Fields are space-separated, and a space inside a mount point appears as
                    // \040. The loop does not stop at a match, so the last matching line wins. For
                    // the root "/", both sides trim to "" and match.
                    foreach (string line in File.ReadAllLines("/proc/mounts"))
                    {
                        string[] parts = line.Split(' ');
                        if (parts.Length > 1 && parts[1].Replace("\\040", " ").TrimEnd('/') == root) source = parts[0];
                    }
                    // Pseudo sources such as "none" or "tmpfs" are not existing paths, so they are
                    // rejected here.
                    if (source == null || !File.Exists(source)) return false;
                    disk = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                }
                // sectorSize is still 0 at this point, so ReadBytes aligns this read to 512.
                byte[] boot = ReadBytes(0, 512);
                // Bytes 3 to 6 of the boot sector must read "NTFS".
                if (Encoding.ASCII.GetString(boot, 3, 4) != "NTFS") return false;
                sectorSize = BitConverter.ToUInt16(boot, 0x0B);
                // Bytes per sector sit at 0x0B and sectors per cluster at 0x0D, so 512 * 8 gives a
                // 4096-byte cluster.
                clusterSize = sectorSize * boot[0x0D];
                sbyte perRecord = (sbyte)boot[0x40];
                // A positive value counts clusters per record. A negative one gives 2^-n bytes:
                // 0xF6 is -10, so 1 << 10 = 1024 bytes.
                recordSize = perRecord > 0 ? perRecord * clusterSize : 1 << -perRecord;
                // The table's starting cluster number is at 0x30, and it is converted to a byte
                // offset.
                mftStart = BitConverter.ToInt64(boot, 0x30) * clusterSize;
                return true;
            }
            catch (Exception)
            {
                // Any I/O or access error gives false, the same as a non-NTFS volume.
                return false;
            }
        }

        /// <summary>
        /// Example with align 512, offset 1000 and count 100: start = 512, len = (588 + 511) / 512
        /// * 512 = 1024, and the result is copied from index 488. A short read leaves zeros at the
        /// end of the buffer.
        /// </summary>
        byte[] ReadBytes(long offset, int count)
        {
            // 原始设备只能按扇区读,先读整扇区再截取
            int align = sectorSize > 0 ? sectorSize : 512;
            long start = offset - offset % align;
            int len = (int)((offset + count - start + align - 1) / align * align);
            byte[] buf = new byte[len];
            disk.Seek(start, SeekOrigin.Begin);
            int read = 0, n;
            while (read < len && (n = disk.Read(buf, read, len - read)) > 0) read += n;
            byte[] res = new byte[count];
            Array.Copy(buf, offset - start, res, 0, count);
            return res;
        }

        /// <summary> 一条记录中与程序有关的属性 </summary>
        class RecordData
        {
            public int BaseId;
            public bool DirYn;
            public DateTime CreationTime, WriteTime;
            /// <summary>
            /// Set only when a resident standard information attribute was parsed. Otherwise
            /// ReadAllFiles leaves the entry's times untouched.
            /// </summary>
            public bool HaveTimes;
            public List<MyFileInfoClass> Names = new List<MyFileInfoClass>();
            /// <summary>
            /// -1 means no unnamed data attribute was seen, and ReadAllFiles passes it through as
            /// the file size.
            /// </summary>
            public long DataSize = -1;
            public List<AdsFileStruct> Ads = new List<AdsFileStruct>();
        }

        /// <summary>
        /// 读出分区的全部文件和目录; 分区打不开(不是 NTFS 或没有权限)返回 null
        /// </summary>
        public List<MyFileInfoClass> ReadAllFiles(DriveInfo drive)
        {
            // Every call reopens the device and rereads the entire table.
            Dictionary<int, RecordData> records = ReadRecords(drive);
            if (records == null) return null;
            List<MyFileInfoClass> files = new List<MyFileInfoClass>();
            foreach (var kv in records)
            {
                RecordData rd = kv.Value;
                // A non-directory record with more than one non-DOS name is recorded as a hard
                // link.
                if (rd.Names.Count > 1 && !rd.DirYn) HardLinkIds.Add(kv.Key);
                foreach (MyFileInfoClass f in rd.Names)
                {
                    // Each name becomes its own entry with its own ParentId, but all names of a
                    // record share the id, type, size and times.
                    f.id = kv.Key;
                    f.DirYn = rd.DirYn;
                    f.FileSize = rd.DirYn ? 0 : rd.DataSize;
                    if (rd.HaveTimes)
                    {
                        f.FileCreationTime = rd.CreationTime;
                        f.FileWriteTime = rd.WriteTime;
                    }
                    // 根目录(5)的文件名是“.”,它本身不作为文件列出
                    if (kv.Key != 5) files.Add(f);
                }
            }
            return files;
        }

        /// <summary>
        /// 读出带有备用数据流的记录, key:记录号
        /// </summary>
        public Dictionary<int, List<AdsFileStruct>> ReadAdsFiles(DriveInfo drive)
        {
            Dictionary<int, List<AdsFileStruct>> res = new Dictionary<int, List<AdsFileStruct>>();
            Dictionary<int, RecordData> records = ReadRecords(drive);
            if (records == null) return res;
            // Comma-separated and case-insensitive, with empty pieces dropped, so an empty
            // AdsNotName excludes nothing.
            HashSet<string> notNames = new HashSet<string>(AdsNotName.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
            foreach (var kv in records)
            {
                // A record whose streams are all excluded is left out of the result.
                List<AdsFileStruct> lst = kv.Value.Ads.FindAll(a => !notNames.Contains(a.Name));
                if (lst.Count > 0) res.Add(kv.Key, lst);
            }
            return res;
        }

        Dictionary<int, RecordData> ReadRecords(DriveInfo drive)
        {
            if (!OpenDisk(drive)) return null;
            try
            {
                // Record 0 describes the table itself. Its unnamed data attribute gives the
                // table's size and run list.
                byte[] rec0 = ReadRecord(mftStart);
                RecordData mft = new RecordData();
                List<DataSizeOffset> mftRuns = null;
                // mftRuns is filled from the first unnamed non-resident data attribute. It stays
                // null if the table's data is resident or missing.
                ParseAttributes(rec0, mft, ref mftRuns);
                // The finally block still closes the device on this early return.
                if (mftRuns == null) return null;
                // The whole table is read into one array whose size is cast to int.
                byte[] mftData = ByteDataToMemory(mftRuns, (int)mft.DataSize).ToArray();
                Dictionary<int, RecordData> records = new Dictionary<int, RecordData>();
                List<DataSizeOffset> unused = null;
                // Only complete records are taken, and a trailing partial record is ignored. The
                // long cast keeps the product from overflowing.
                for (int i = 0; (long)(i + 1) * recordSize <= mftData.Length; i++)
                {
                    // When the global stop flag is set, the loop ends and the records gathered so
                    // far are still filtered and returned.
                    if (GlobalClass.mft_StopYn) break;
                    byte[] rec = new byte[recordSize];
                    Array.Copy(mftData, (long)i * recordSize, rec, 0, recordSize);
                    // 记录必须以“FILE”开始并且正在使用
                    if (Encoding.ASCII.GetString(rec, 0, 4) != "FILE" || (rec[mftConst.mftTable_FileFlags_Offset] & 1) == 0) continue;
                    // Records whose sector check values do not match are skipped rather than read
                    // with damaged bytes.
                    if (!FixUp(rec)) continue;
                    // The base record reference keeps the record number in its low 48 bits. Zero
                    // marks a base record; any other value marks an extension record.
                    int baseId = (int)(BitConverter.ToInt64(rec, 0x20) & 0xFFFFFFFFFFFF);
                    // Example: record 37 with base 12 is merged into the RecordData keyed 12, so
                    // attributes spread over several records end up together.
                    int id = baseId != 0 ? baseId : i;
                    RecordData rd;
                    if (!records.TryGetValue(id, out rd))
                    {
                        rd = new RecordData();
                        records.Add(id, rd);
                    }
                    // Only a base record's flags set DirYn; bit 2 marks a directory.
                    if (baseId == 0) rd.DirYn = (rec[mftConst.mftTable_FileFlags_Offset] & 2) != 0;
                    // unused is shared across the loop and is only there to satisfy the ref
                    // parameter; the table's run list was already taken from record 0.
                    ParseAttributes(rec, rd, ref unused);
                }
                // 只在扩展记录中有属性的(没有文件名)记录不列出
                List<int> noName = new List<int>();
                foreach (var kv in records) if (kv.Value.Names.Count == 0) noName.Add(kv.Key);
                // Nameless records that still have streams are kept so ReadAdsFiles can report
                // them. ReadAllFiles adds no entries for them because their name list is empty.
                foreach (int id in noName) if (records[id].Ads.Count == 0) records.Remove(id);
                return records;
            }
            finally
            {
                // The device is closed after every scan, so a later ByteDataToMemory call needs
                // OpenDisk again.
                disk.Close();
            }
        }

        /// <summary>
        /// Used only for record 0, and the FixUp result is ignored here.
        /// </summary>
        byte[] ReadRecord(long offset)
        {
            byte[] rec = ReadBytes(offset, recordSize);
            FixUp(rec);
            return rec;
        }

        /// <summary> 用更新序列数组还原每个扇区的最后两个字节 </summary>
        bool FixUp(byte[] rec)
        {
            // The array's first entry is the check value written into the last two bytes of each
            // sector. The following entries hold the bytes it replaced.
            int usaOffset = BitConverter.ToUInt16(rec, 4);
            int usaCount = BitConverter.ToUInt16(rec, 6);
            // Example with sectorSize 512, a 1024-byte record and usaCount 3: bytes 510 and 1022
            // are checked, then restored from entries 1 and 2.
            for (int i = 1; i < usaCount; i++)
            {
                int pos = i * sectorSize - 2;
                // Stops if the count claims more sectors than the buffer holds.
                if (pos + 1 >= rec.Length) break;
                // A mismatch means the sectors were not written together, so the record is
                // rejected.
                if (rec[pos] != rec[usaOffset] || rec[pos + 1] != rec[usaOffset + 1]) return false;
                rec[pos] = rec[usaOffset + i * 2];
                rec[pos + 1] = rec[usaOffset + i * 2 + 1];
            }
            return true;
        }

        void ParseAttributes(byte[] rec, RecordData rd, ref List<DataSizeOffset> dataRuns)
        {
            // The header gives the offset of the first attribute.
            int pos = BitConverter.ToUInt16(rec, mftConst.mftTable_Attribute_OffSet);
            // At least the 16-byte common header must fit.
            while (pos + 16 <= rec.Length)
            {
                uint type = BitConverter.ToUInt32(rec, pos);
                // 0xFFFFFFFF marks the end of the attribute list.
                if (type == 0xFFFFFFFF) break;
                int len = (int)BitConverter.ToUInt32(rec, pos + mftConst.mftTable_Attribute_LenOffSet);
                // A zero or overrunning length ends parsing, which keeps the loop from spinning or
                // reading past the record.
                if (len <= 0 || pos + len > rec.Length) break;
                bool resident = rec[pos + mftConst.mftTable_Attribute_ResidentOffset] == 0;
                int nameLen = rec[pos + mftConst.mftTable_Attribute_NameLengthOffset];
                // The name offset is at +10 and the length counts UTF-16 characters. Unnamed data
                // is the main stream; named data is an alternate stream.
                string name = nameLen == 0 ? "" : Encoding.Unicode.GetString(rec, pos + BitConverter.ToUInt16(rec, pos + 10), nameLen * 2);
                int valueLen = resident ? (int)BitConverter.ToUInt32(rec, pos + mftConst.mftTable_Attribute_LenXOffset) : 0;
                // The resident value length and value offset are only meaningful when the
                // attribute is resident.
                int value = resident ? pos + BitConverter.ToUInt16(rec, pos + 20) : 0;

                if (type == mftConst.MftAttributeType.AttributeStandardInformation && resident)
                {
                    // Creation time is at value +0 and modification time at +8. FromFileTime
                    // converts them to local time.
                    rd.CreationTime = DateTime.FromFileTime(BitConverter.ToInt64(rec, value));
                    rd.WriteTime = DateTime.FromFileTime(BitConverter.ToInt64(rec, value + 8));
                    rd.HaveTimes = true;
                }
                else if (type == mftConst.MftAttributeType.AttributeFileName && resident)
                {
                    // Namespace 2 is the DOS-only short name. Names in namespaces 0, 1 and 3 are
                    // kept.
                    byte nameSpace = rec[value + 0x41];
                    // 只有 DOS 短文件名的名称不列出
                    if (nameSpace != 2)
                    {
                        MyFileInfoClass f = new MyFileInfoClass();
                        // The parent directory reference keeps its record number in the low 48
                        // bits.
                        f.ParentId = (int)(BitConverter.ToInt64(rec, value) & 0xFFFFFFFFFFFF);
                        // The length in characters is at +0x40 and the name starts at +0x42.
                        f.FileName = Encoding.Unicode.GetString(rec, value + 0x42, rec[value + 0x40] * 2);
                        rd.Names.Add(f);
                    }
                }
                else if (type == mftConst.MftAttributeType.AttributeData)
                {
                    long size;
                    List<DataSizeOffset> runs = null;
                    byte[] data = null;
                    if (resident)
                    {
                        size = valueLen;
                        data = new byte[valueLen];
                        Array.Copy(rec, value, data, 0, valueLen);
                    }
                    else
                    {
                        // For non-resident data the real byte size comes from the header, and the
                        // run list offset is at +32.
                        size = BitConverter.ToInt64(rec, pos + mftConst.mftTable_Attribute_DataSizeOffset);
                        // 非常驻属性的第一段(起始 VCN 为 0)带有数据大小和运行列表
                        if (BitConverter.ToInt64(rec, pos + 16) != 0) { pos += len; continue; }
                        runs = ReadRunList(rec, pos + BitConverter.ToUInt16(rec, pos + 32), pos + len);
                    }
                    if (name == "")
                    {
                        rd.DataSize = size;
                        // The caller's list is filled once, and later unnamed data attributes
                        // leave it unchanged.
                        if (dataRuns == null && runs != null) dataRuns = runs;
                    }
                    else
                    {
                        // A resident stream carries its bytes in Data; a non-resident one carries
                        // its runs in dsoLst, with Data left null.
                        AdsFileStruct ads = new AdsFileStruct();
                        ads.Name = name;
                        ads.Size = size;
                        ads.Data = data;
                        ads.dsoLst = runs;
                        rd.Ads.Add(ads);
                    }
                }
                pos += len;
            }
        }

        /// <summary> 把运行列表转成 字节长度/分区内字节偏移 的列表; 稀疏段的偏移为 -1 </summary>
        List<DataSizeOffset> ReadRunList(byte[] rec, int pos, int end)
        {
            List<DataSizeOffset> runs = new List<DataSizeOffset>();
            long lcn = 0;
            while (pos < end && rec[pos] != 0)
            {
                // The low nibble gives the number of length bytes and the high nibble the number
                // of offset bytes, both little-endian. A header byte of 0 ends the list.
                int lenBytes = rec[pos] & 0x0F, offBytes = rec[pos] >> 4;
                pos++;
                long count = 0;
                for (int i = 0; i < lenBytes; i++) count |= (long)rec[pos + i] << (8 * i);
                pos += lenBytes;
                long delta = 0;
                for (int i = 0; i < offBytes; i++) delta |= (long)rec[pos + i] << (8 * i);
                // 偏移是有符号数
                if (offBytes > 0 && (rec[pos + offBytes - 1] & 0x80) != 0) delta -= 1L << (8 * offBytes);
                pos += offBytes;
                // Offsets are relative, so each run's cluster number builds on the last one.
                // Example: header 0x21 with bytes 18 34 56 is 24 clusters starting 0x5634 clusters
                // past the previous run.
                lcn += delta;
                // A run with no offset bytes is sparse and gets offset -1. Both values are
                // converted from clusters to bytes.
                runs.Add(new DataSizeOffset((uint)(count * clusterSize), offBytes == 0 ? -1 : lcn * clusterSize));
            }
            return runs;
        }

        /// <summary> 按运行列表读出 size 个字节(分区须已用 OpenDisk 打开) </summary>
        public MemoryStream ByteDataToMemory(List<DataSizeOffset> dsoLst, int size)
        {
            MemoryStream ms = new MemoryStream();
            long left = size;
            foreach (DataSizeOffset dso in dsoLst)
            {
                if (left <= 0) break;
                // Example: size 5000 over two 4096-byte runs reads 4096, then 904. If the runs
                // cover less than size, the stream comes out shorter.
                int n = (int)Math.Min(left, dso.DataSize);
                // A sparse run is filled with zeros instead of being read from the device.
                byte[] buf = dso.OffSet < 0 ? new byte[n] : ReadBytes(dso.OffSet, n);
                ms.Write(buf, 0, n);
                left -= n;
            }
            return ms;
        }

        /// <summary> 把运行列表中的数据保存为文件 </summary>
        public bool SaveDataToFile(List<DataSizeOffset> dsoLst, int size, string fileName)
        {
            try
            {
                File.WriteAllBytes(fileName, ByteDataToMemory(dsoLst, size).ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // Any read or write error is shown in a dialog, and false is returned.
                CommClass.ShowErrDialog(ex);
                return false;
            }
        }
    }
}
