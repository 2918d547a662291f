/*
 * Describes indexed file-system entries: a record with id, parent id, times, size and flags, a
 * folder node that wraps such a record and holds its child folders by name and its child files,
 * and a plain node pairing a reference number with its parent's.
 */
using System;
using System.Collections.Generic;

namespace MelvaZo
{
    public class MyFileInfoClass
    {
        public string Ext
        {
            get
            {
                string s = "";
                if (DirYn)
                {
                    s = "";
                }
                else
                {
                    // The extension is the text after the last dot, and only when that dot is not
                    // the first character: "a.txt" gives "txt", while ".bashrc", "a." and folders
                    // give "".
                    int j = FileName.LastIndexOf('.');
                    if (j > 0 && FileName.Length > 2)
                    {
                        s = FileName.Substring(j + 1, FileName.Length - j - 1);
                    }
                }

                return s;
            }
        }
        public string FileName = "";
        public byte DriverAscii;//盘符字母的Ascii码扩充到处于高的8位
        public bool DirYn;//文件或目录
        public long FileSize;

        public DateTime FileWriteTime;//最后修改时间
        public DateTime FileCreationTime;//最后创建时间

        public int id;//FRN
        public int ParentId;//父目录id
        public bool DeleteYn = false;//是否已删除
    }


    public class MyDirInfo
    {
        private MyFileInfoClass _dirInfo;

        public MyDirInfo(MyFileInfoClass dir)
        {
            this._dirInfo = dir;
        }

        public MyFileInfoClass DirInfo
        {
            get { return _dirInfo; }
            set { _dirInfo = value; }
        }

        public int Id { get { return DirInfo.id; } }

        public int ParentId { get { return DirInfo.ParentId; } }

        /// <summary>
        /// The setter writes into the wrapped MyFileInfoClass object itself, not into a copy kept
        /// by this node.
        /// </summary>
        public string Name { get { return DirInfo.FileName; } set { DirInfo.FileName = value; } }

        public int FileCount { set; get; }

        public int DirCount { set; get; }

        private Dictionary<string, MyDirInfo> _childDirDict = new Dictionary<string, MyDirInfo>();

        public Dictionary<string, MyDirInfo> ChildDirDict { get { return _childDirDict; } set { _childDirDict = value; } }

        private List<MyFileInfoClass> _childFiles = new List<MyFileInfoClass>();

        public List<MyFileInfoClass> ChildFiles { get { return _childFiles; } }


        public void AddChildDir(MyDirInfo dir)
        {
            // Keys use the dictionary's default case-sensitive comparer; a duplicate name keeps
            // the first entry and is only logged to the console.
            if (!_childDirDict.ContainsKey(dir.Name))
            {
                this._childDirDict.Add(dir.Name, dir);
            }
            else
            {
                Console.WriteLine("在添加子目录时出现错误:已包含此子目录 " + dir.Name);
            }
        }
    }
    public class FSNode
    {
        public UInt64 FRN;
        public UInt64 ParentFRN;
        public string FileName;
        public bool IsFile;
        public FSNode(UInt64 lFRN, UInt64 lParentFSN, string sFileName, bool bIsFile)
        {
            FRN = lFRN;
            ParentFRN = lParentFSN;
            FileName = sFileName;
            IsFile = bIsFile;
        }
    }



}
