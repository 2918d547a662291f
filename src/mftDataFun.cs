/*
 * Builds and keeps an in-memory folder tree of one NTFS drive from the records that MftDataRead
 * returns. GetFiles reads the records, indexes every folder by record id in DirDict, links each
 * folder under its parent or under MainDir, attaches files to their folders and sorts file lists.
 * It then starts a background thread that fills in sizes left at -1. FillDataYn turns true only
 * once the tree is built, and the lookup methods return null or fall back to GlobalClass state
 * until then. The other methods walk, total, query and edit the tree in place, and the file also
 * holds NTFS attribute type codes and header offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// One instance covers one drive; GetFiles must run first, because every other member reads the
    /// tree and DirDict that it builds.
    /// </summary>
    public class MftFileInfoClass
    {
        /// <summary>
        /// Synthetic root node with record id 5, which NTFS uses for the root directory; it is not
        /// stored in DirDict.
        /// </summary>
        MyDirInfo _mainDir;
        public MyDirInfo MainDir
        {
            get { return _mainDir; }
        }

        /// <summary>
        /// Flat list of every record from the last scan, folders included; the background pass
        /// releases it once sizes are filled.
        /// </summary>
        List<MyFileInfoClass> _files;

        public string DriveLetter = "";
        /// <summary>
        /// Maps a folder's record id to its node, so parent ids can be resolved while linking and
        /// while building paths.
        /// </summary>
        Dictionary<int, MyDirInfo> DirDict = new Dictionary<int, MyDirInfo>();
        public HashSet<int> HardLinkIds = new HashSet<int>();
        public bool HaveAdminYn;
        /// <summary>
        /// Set false at the start of GetFiles and true only after linking and sorting, so readers
        /// can tell whether the tree is complete.
        /// </summary>
        public bool FillDataYn = false;
        ~MftFileInfoClass()
        {
            _mainDir = null;
            DirDict = null;
            HardLinkIds = null;
        }
        /// <summary>
        /// 获取主分区指定分区下所有的文件
        /// </summary>
        /// <param name="_driveLetter">带有\比如D:\\,如果是分区的话</param>
        /// <returns></returns>
        public int GetFiles(string _driveLetter)
        {
            // Cleared first so that GetPath, GetDir and GetFileIdsInDir stop using the old tree
            // while it is rebuilt.
            FillDataYn = false;

            _files = new List<MyFileInfoClass>();
            DateTime t1 = DateTime.Now;
            DirDict = new Dictionary<int, MyDirInfo>();//保存文件id及上级目录id，用于生成文件路径       
            DriveLetter = _driveLetter;//可以生成文件路径     
            MftDataRead mdr = new MftDataRead();//调用函数，建立MFT表并获取NTFS分区下文件数据     
            _files = mdr.ReadAllFiles(new DriveInfo(DriveLetter));      
            HardLinkIds = mdr.HardLinkIds;
            // A null list from the reader is the only sign of failure here, and it is reported as
            // missing admin rights with a count of 0.
            if (_files == null)
            {
                HaveAdminYn = false;
                return 0;
            }

            HaveAdminYn = true;
            
            // A trailing separator is added so that DriveLetter can be joined directly with relative
            // paths. Example: "D:" becomes "D:\".
            if (!DriveLetter.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                DriveLetter = DriveLetter + Path.DirectorySeparatorChar;
            }
            // The first character of the drive string stored as a byte, e.g. "D:\" gives 'D' = 68,
            // and it is stamped on every record.
            byte driverName = (byte)DriveLetter[0];
            MyFileInfoClass fileInfo = new MyFileInfoClass();
            fileInfo.id = 5;
            _mainDir = new MyDirInfo(fileInfo);
            _mainDir.Name = DriveLetter;
            //将目录放入字典中
            MyDirInfo dirInfo;
            foreach (MyFileInfoClass item in _files)
            {
                // When GlobalClass.mft_StopYn is set this loop and the later ones end early, yet
                // the method still runs on to the end, so the tree then holds only what was
                // reached.
                if (GlobalClass.mft_StopYn)
                {
                    break;
                }

                item.DriverAscii = driverName;
                if (item.DirYn)
                {
                    
                    dirInfo = new MyDirInfo(item);
                    // Dictionary.Add throws ArgumentException if two records share an id.
                    DirDict.Add(item.id, dirInfo);
                }
            }

            //将目录连接起来
            MyDirInfo parentDir;
            // All folders must be in DirDict before this pass, because a child may come before its
            // parent in the list.
            foreach (var dir in DirDict.Values)
            {
                if (GlobalClass.mft_StopYn)
                {
                    break;
                }
                // Folders with an empty name stay in DirDict, so they can still be used in paths,
                // but they are not hung in the tree.
                if (string.IsNullOrEmpty(dir.Name))
                {
                    continue;
                }
                parentDir = null;
                if (DirDict.TryGetValue(dir.ParentId, out parentDir))
                {
                    parentDir.AddChildDir(dir);//将子目录添加到父目录的ChildDirDict中
                }
                else
                {
                    // A folder whose ParentId is not a key of DirDict ends up here, so MainDir
                    // gathers the top-level folders and any folder whose parent was not found.
                    _mainDir.AddChildDir(dir);//将子目录添加到MainDir的ChildDirDict中
                }
            }
            #region 在这里使用ChildFiles对MainDir和DirDict中的值进行修改
            // Files are attached only after every folder is linked, and sorting comes last so each
            // ChildFiles list is complete before it is ordered.
            SetAllDir_ChildFile(_files);

            SortDirFiles(_mainDir);
            #endregion

            FillDataYn = true;

            TimeSpan ts1 = (DateTime.Now - t1);
            // The count covers folders as well as files, since _files holds both.
            int fileCount = _files.Count;

            Console.WriteLine("填充文件总数:{0},用时:{1}",
                 fileCount, ts1.TotalMilliseconds );

            //Thread修复数据
            Thread thdFixFileSize = new Thread(CompleteFilesData);
            thdFixFileSize.IsBackground = true;
            thdFixFileSize.Start();
            return fileCount;
        }

        /// <summary>
        /// Runs on the background thread: every record whose FileSize is still -1 gets its data
        /// from Win32.GetFileInfoEx using a path built from DirDict.
        /// </summary>
        void CompleteFilesData()
        {
            int idx = 0;
            for (int i = 0; i < _files.Count; i++)
            {
                if (GlobalClass.mft_StopYn)
                {
                    break;
                }

                var f = _files[i];
                if (f.FileSize == -1)
                {
                    // The full path is needed here because only the id and name are known; e.g.
                    // "a.txt" in folder "docs" under the root gives "D:\docs\a.txt".
                    Win32.GetFileInfoEx(ref f,GetFullPath(f));
                    idx++;
                }
            }
            // The flat list is dropped once the pass ends; the records stay reachable through the
            // ChildFiles lists of their folders.
            _files.Clear();
            _files = null;
        }

        /// <summary>
        /// 把文件添加到所属目录的ChildFiles中
        /// </summary>
        /// <param name="_files"></param>
        void SetAllDir_ChildFile(List<MyFileInfoClass> _files)
        {
            // Files whose parent is record 5 go straight to MainDir; files whose ParentId is not
            // in DirDict are not attached anywhere and stay only in the flat list.
            MyDirInfo parentDir;
            foreach (var f in _files)
            {
                if (GlobalClass.mft_StopYn)
                {
                    break;
                }
                if (!f.DirYn)
                {
                    //文件
                    if (f.ParentId == 5)
                    {
                        MainDir.ChildFiles.Add(f);
                    }
                    else
                    {
                        if (DirDict.TryGetValue(f.ParentId, out parentDir))
                        {
                            //将子文件,放入对应目录文件列表中
                            parentDir.ChildFiles.Add(f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// //对目录下的所有文件进行排序,按名称排列
        /// </summary>
        /// <param name="dir"></param>
        public void SortDirFiles(MyDirInfo dir)
        {
            //按文件名排序
            dir.ChildFiles.Sort(MySortClass.CompareFileName);
            // Recurses depth first over the whole subtree; only ChildFiles is sorted, and child
            // folders keep the order of their dictionary.
            foreach (var item in dir.ChildDirDict.Values)
            {
                SortDirFiles(item);
            }
        }

        /// <summary>
        /// Prepends each ancestor's name by following ParentId through DirDict until an id is
        /// missing, or until id 5 or 0 has been used, then adds DriveLetter. E.g. "a.txt" with
        /// parent 40 = "docs" whose parent 5 is not in DirDict gives "docs\a.txt", then
        /// "D:\docs\a.txt".
        /// </summary>
        public string GetFullPath(MyFileInfoClass theFile)
        {
            string FullPath = theFile.FileName;
            MyDirInfo theDir;
            for (int i = theFile.ParentId; DirDict.TryGetValue(i, out theDir); i = theDir.ParentId)
            {
                FullPath = theDir.Name + Path.DirectorySeparatorChar + FullPath;

                if (i == 5 || i == 0)
                {
                    break;
                }
            }
            FullPath = DriveLetter + FullPath;
            return FullPath;
        }

        /// <summary>
        /// Same walk as GetFullPath but starts from an empty string, so the result is the folder
        /// path with a trailing separator, e.g. "D:\docs\"; before the tree is filled it returns
        /// the global current folder instead.
        /// </summary>
        public string GetPath(MyFileInfoClass theFile)
		{
            string FullPath="";
            if (FillDataYn)
            {
                FullPath = "";
                MyDirInfo theDir;
                for (int i = theFile.ParentId; DirDict.TryGetValue(i, out theDir); i = theDir.ParentId)
                {
                    FullPath = theDir.Name + Path.DirectorySeparatorChar + FullPath;

                    if (i == 5 || i == 0)
                    {
                        break;
                    }
                }
                FullPath = DriveLetter + FullPath;
            }
            else
            {
                FullPath = GlobalClass.Main_Current_DirPath;
            }
            return FullPath;
        }
        public MyDirInfo GetDir(string theDirPath, bool ExistsYn = true)
        {
            // With ExistsYn false, a path missing on disk is still looked up in the tree.
            if (!Directory.Exists(theDirPath))
            {
                if (ExistsYn )
                    return null;
            }

            if (!FillDataYn)
            {
                return null;
            }

            // The drive itself maps to MainDir, compared without case, e.g. "d:\" matches "D:\".
            if (theDirPath.ToLower() == GlobalClass.Main_CurrentDriveLetter.ToLower())
            {
                return MainDir;
            }
            // The drive part may hold several folders (a mount point such as /mnt/ntfs/), so the
            // folders are the part after DriveLetter.
            bool onDriveYn = theDirPath.ToLower().StartsWith(DriveLetter.ToLower());
            string[] paths = onDriveYn ? theDirPath.Substring(DriveLetter.Length).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries) : new string[0];

            MyDirInfo theDir=null;
            // A path is walked only if it has at least one folder after the drive part.
            // Otherwise null is returned.
            if (paths.Length > 0)
            {
                theDir = _mainDir;
                // Walks one name per level; at the first name that is not found the walk stops and
                // the deepest folder matched so far is returned. E.g. "D:\a\b\c" with only a\b
                // indexed returns b.
                for (int i = 0; i < paths.Length; i++)
                {
                    MyDirInfo childDir = null;
                    if (theDir.ChildDirDict.TryGetValue(paths[i], out childDir))
                        theDir = childDir;
                    else
                        break;
                }
            }
            return theDir;
        }

        /// <summary>
        /// Returns null for an unknown id, and also for id 5, since the root is not stored in
        /// DirDict.
        /// </summary>
        public MyDirInfo GetDir(int id)
        {
            MyDirInfo dirInfo = null;
            DirDict.TryGetValue(id, out dirInfo);

            return dirInfo;
        }

        /// <summary>
        /// Totals are built bottom-up: a folder's own files first, then each child's totals after
        /// the child has been summed. E.g. two files of 10 and 20 plus one child holding a single
        /// 5-byte file give FileSize 35, FileCount 3, DirCount 1.
        /// </summary>
        public void GetDirSize(MyDirInfo dir)
        {
            long fileSize = 0;
            foreach (var item in dir.ChildFiles)
            {
                fileSize += item.FileSize;
            }
            dir.DirInfo.FileSize = fileSize;
            dir.FileCount = dir.ChildFiles.Count;
            dir.DirCount = dir.ChildDirDict.Count;
            foreach (MyDirInfo item in dir.ChildDirDict.Values)
            {
                GetDirSize(item);
                dir.DirInfo.FileSize += item.DirInfo.FileSize;

                dir.FileCount += item.FileCount;
                dir.DirCount += item.DirCount;

            }
        }



        /// <summary>
        /// 得到目录下的所有文件对象
        /// </summary>
        /// <param name="currentDir">子目录位置</param>
        /// <param name="fileLst">用于递归使用的参数</param>
        public void GetAllFiles(MyDirInfo currentDir, ref List<MyFileInfoClass> fileLst)
        {
            // The list is filled level by level: all child folder entries first, in dictionary
            // order, then the folder's files, and only then does it recurse into the children in
            // CompareMyDirInfo order. fileLst must not be null.
            List<MyDirInfo> childDirList = new List<MyDirInfo>();
            foreach (MyDirInfo childDir in currentDir.ChildDirDict.Values)
            {
                fileLst.Add(childDir.DirInfo);
                childDirList.Add(childDir);
            }
            foreach (MyFileInfoClass _file in currentDir.ChildFiles)
            {
                fileLst.Add(_file);
            }

            if (childDirList.Count > 0)
            {
                childDirList.Sort(MySortClass.CompareMyDirInfo);
                for (int i = 0; i < childDirList.Count; i++)
                {
                    var childDir = childDirList[i];
                    GetAllFiles(childDir, ref fileLst);
                }
            }
        }

        /// <summary>
        /// Maps each name in the current folder to its record id, with files and subfolders
        /// together; the folder is found through GlobalClass.Main_Mft.MftFiles rather than this
        /// instance.
        /// </summary>
        public Dictionary<string, int> GetFileIdsInDir()
        {
            if (!FillDataYn)
            {
                return null;
            }

            Dictionary<string, int> fileNameIds = new Dictionary<string, int>();
            MyDirInfo currentDir = null;
            // The current folder comes from global state. A folder not in the index (or on another
            // drive) gives null, as an unfilled index does.
            if (GlobalClass.Main_Current_DirPath == GlobalClass.Main_CurrentDriveLetter)
            {
                currentDir = this.MainDir;
            }
            else
            {
                currentDir = GlobalClass.Main_Mft.MftFiles.GetDir(GlobalClass.Main_Current_DirPath, true);
            }
            if (currentDir == null)
            {
                return null;
            }
            foreach (MyFileInfoClass item in currentDir.ChildFiles)
            {
                // Dictionary.Add throws if a file and a subfolder, or two entries, share the same
                // name.
                fileNameIds.Add(item.FileName, item.id);
            }
            foreach (var item in currentDir.ChildDirDict)
            {
                fileNameIds.Add(item.Key, item.Value.Id);
            }
            return fileNameIds;
        }

        /// <summary>
        /// Copies ids onto the given records by exact name match in the current folder and returns
        /// how many matched; it returns 0 when the index is unavailable.
        /// </summary>
        public int GetDirFilesId(List<MyFileInfoClass> FileLst)
        {
            Dictionary<string, int> fileNameIds = GetFileIdsInDir();
            if (fileNameIds == null)
                return 0;

            int matchCount = 0;
            int _tmpId;
            foreach (MyFileInfoClass item in FileLst)
            {
                if (fileNameIds.TryGetValue(item.FileName, out _tmpId))
                {
                    item.id = _tmpId;
                    matchCount++;
                }
            }
            return matchCount;
        }

        /// <summary>
        /// The guard reads FillDataYn of the global instance, not of this one; DirDict.Add throws
        /// if the id is already present.
        /// </summary>
        public void AddDir(MyDirInfo theDir, MyDirInfo parentDir)
        {
            if(GlobalClass.Main_Mft.MftFiles.FillDataYn)
            {
                DirDict.Add(theDir.Id, theDir);
                parentDir.AddChildDir(theDir);
            }
        }

        /// <summary>
        /// A name that matches a subfolder removes that whole subtree; otherwise the first file
        /// with that name is flagged DeleteYn and unlinked, and if nothing matches nothing changes.
        /// </summary>
        public void DeleteFile(string FileName, string thePath, MyDirInfo parentDir, out bool dirYn)
        {
            dirYn = parentDir.ChildDirDict.ContainsKey(FileName);
            if (!dirYn)
            {
                for (int i = 0; i < parentDir.ChildFiles.Count; i++)
                {
                    var f = parentDir.ChildFiles[i];
                    if (f.FileName == FileName)
                    {
                        f.DeleteYn = true;
                        parentDir.ChildFiles.RemoveAt(i);
                        break;
                    }
                }
            }
            else
            {
                MyDirInfo currentDir = parentDir.ChildDirDict[FileName];
                DeleteAllChild(parentDir, currentDir);
            }
        }

        /// <summary>
        /// Recursively flags every file and folder of the subtree as deleted, unlinks the folder
        /// from its parent by Name, and drops it from DirDict.
        /// </summary>
        void DeleteAllChild(MyDirInfo parentDir, MyDirInfo dir)
        {
            for (int i = 0; i < dir.ChildFiles.Count; i++)
            {
                var f1 = dir.ChildFiles[i];
                f1.DeleteYn = true;
            }
            dir.ChildFiles.Clear();
            // The children are copied into a queue first, because each recursive call removes its
            // folder from dir.ChildDirDict, and changing a dictionary while enumerating it throws
            // InvalidOperationException.
            Queue<MyDirInfo> childDirs = new Queue<MyDirInfo>();
            foreach (var childDir in dir.ChildDirDict.Values)
            {
                childDirs.Enqueue(childDir);
            }
            while (childDirs.Count > 0)
            {
                MyDirInfo childDir = childDirs.Dequeue();

                DeleteAllChild(dir, childDir);
            }
            dir.ChildDirDict.Clear();
            parentDir.ChildDirDict.Remove(dir.Name);
            if (DirDict.ContainsKey(dir.Id))
            {
                DirDict.Remove(dir.Id);
            }
            dir.DirInfo.DeleteYn = true;
        }

        /// <summary>
        /// Only the link from the parent is removed, unlike DeleteFile: DirDict entries and
        /// DeleteYn flags of the subtree are left as they were.
        /// </summary>
        public void DeleteDir(string dirName, string parentPath)
        {
            var parentDir = GetDir(parentPath,true);
            if (parentDir != null)
            {
                if (parentDir.ChildDirDict.ContainsKey(dirName))
                {
                    parentDir.ChildDirDict.Remove(dirName);
                }
            }
        }

        /// <summary>
        /// A folder is looked up by name as a dictionary key; a plain file is found by a linear
        /// scan, and only the first match is renamed.
        /// </summary>
        public void RenameFile(MyDirInfo parentDir, string oldName, string newName)
        {
            var dirFlag = parentDir.ChildDirDict.ContainsKey(oldName);
            if (dirFlag)
            {
                var theDir = parentDir.ChildDirDict[oldName];
                theDir.DirInfo.FileName = newName;
                // Dictionary keys cannot be changed, so the entry is removed and added again under
                // the new name; Add throws if newName is already a subfolder.
                parentDir.ChildDirDict.Remove(oldName);
                parentDir.ChildDirDict.Add(newName, theDir);
            }
            else
            {
                foreach (MyFileInfoClass file in parentDir.ChildFiles)
                {
                    if (file.FileName == oldName)
                    {
                        file.FileName = newName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 二分查找hash值
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="num"></param>
        /// <param name="arr"></param>
        /// <returns></returns>
        int TwoSelect(int min, int max, int num, int[] arr)
        {
            if (min == max)
                return -1;

            int mid = (min + max) / 2;//计算中间数的下标

            //当目标和中间数相等的情况返回中间数的下标
            if (arr[mid] == num)
                return mid;

            //如果目标在右边
            if (arr[mid] < num)
                return TwoSelect(mid + 1, max, num, arr);
            else
                return TwoSelect(min, mid, num, arr);
        }


    }

    #region mft结构
    /// <summary>
    /// Pairs a data size with an offset, as two values read from an attribute.
    /// </summary>
    public struct DataSizeOffset
    {
        //原始文件大小:(* Length of attribute data stored on disk original file size, matches dir entries);  
        public uint DataSize;//偏移48开始，长度8字节 分区大小的字节数  
        //偏移的字节数:(* Cluster (mapping pair) position of data start (offset from start of run list)); 
        public Int64 OffSet;//偏移：0x40开始，再加一个字节就是偏移地址了  

        public DataSizeOffset(uint _dataSize, Int64 _offset)
        {
            DataSize = _dataSize;
            OffSet = _offset;
        }

    }
    

    #endregion
    #region MFT参数
    /// <summary>
    /// Byte offsets inside an MFT file record and its attribute headers, plus the NTFS attribute
    /// type codes.
    /// </summary>
    public class mftConst
    {
        #region Attribut各种属性


        /// <summary>
        /// Each value matches the type field at the start of an NTFS attribute header, and the
        /// codes rise in steps of 0x10.
        /// </summary>
        public class MftAttributeType
        {
            public const UInt32 AttributeStandardInformation = 0x10;//0x10 标准信息:(* Standard Information - fixed length *)    
            public const UInt32 AttributeAttributeList = 0x20;//0x20 属性列表:(* Attribute List - resident or non-resident *) 
            public const UInt32 AttributeFileName = 0x30;//0x30 文件名,详细的信息在这里:(* File Name - resident *)   
            public const UInt32 AttributeObjectId = 0x40;//0x40 卷ID(* Volume version ID - obsolete, resident *);    NTFS3.0新加的有几个FFEEDDCC33221100FFEEDDCC33221100
            public const UInt32 AttributeSecurityDescriptor = 0x50;//0x50 安全描述符:(* Security descriptor - obsolete, resident *)   
            public const UInt32 AttributeVolumeName = 0x60;//0x60 卷 
            public const UInt32 AttributeVolumeInformation = 0x70;//0x70 卷信息 
            public const UInt32 AttributeData = 0x80;//0x80 文件数据:(* Attribute Data *)    
            public const UInt32 AttributeIndexRoot = 0x90;//0x90 索引根:(* Index Root *)   
            public const UInt32 AttributeIndexAllocation = 0xA0;//0xA0 索引分配:(* Index Allocation *)   
            public const UInt32 AttributeBitmap = 0xB0;//0xB0 位图:(* Bitmap *)    
            public const UInt32 AttributeReparsePoint = 0xC0;//0xC0 备用数据流:(* Reparse Point - data normally compressed *)  
            public const UInt32 AttributeEAInformation = 0xD0;//0xD0 扩展属性:(* Extended Attribute (EA) information *)   
            public const UInt32 AttributeEA = 0xE0;//0xE0 扩展属性:(* Extended Attribute (EA) data *)    
            public const UInt32 AttributePropertySet = 0xF0;//0xF0 属性集(* Property Set - obsolete *)   
            public const UInt32 AttributeLoggedUtilityStream = 0x100;//0x100 对数实用程序流(* Logged Utility Stream - only 1 found ($SDS in $Secure file) *);
        }

        #endregion
        #region 属性偏移地址

        //attribut_data_start_offset         24  
        public const int mftTable_Attribute_DataStartOffset = 24;

        //mftTable_FileFlags_Offset 该文件或目录的标志字
        public const int mftTable_FileFlags_Offset = 22;

        //mftTable_Attribute_OffSet          20 偏移量，第一个属性开始偏移的值
        public const int mftTable_Attribute_OffSet = 20;
        //属性位移8－是否为常驻属性  
        public const int mftTable_Attribute_ResidentOffset = 8;
        //下面的定义中，属性位移9－名称长度 ，在文件名时4  
        public const int mftTable_Attribute_NameLengthOffset = 9;
        /// <summary>
        /// 下面的长度定义中，属性相对位移0x10处，4个字节-属性体长度。4  
        /// </summary>
        public const int mftTable_Attribute_LenOffSet = 4;
        /// <summary>
        /// 0x10字节，8个字节－属性体长度  
        /// </summary>
        public const int mftTable_Attribute_LenXOffset = 16;
        //属性位移24－属性体相对位移，长度4；在常驻属性时24  
        public const int mftTable_Attribute_RedsidentDataOffset = 24;
        //在非常驻属性为48  
        public const int mftTable_Attribute_DataSizeOffset = 48;
        //在非常驻属性为64  
        public const int mftTable_Attribute_DataRunListOffset = 64;
        #endregion

    }
    #endregion//偏移地址
}
