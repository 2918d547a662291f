using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;     //图形设备接口（Graphics Device Interface） 

namespace MelvaZo
{
    //文件时间属性的标记
    public struct FileDateTimeTagStruct
    {
        public int Createtime;    //创建时间
        /// <summary>
        /// Copying this struct copies only the list reference, so the copies share one list.
        /// </summary>
        public List<short> tagLst;  //标记
    }


    //以下内容为 ads 结构
    public struct AdsFileStruct
    {
        public string Name;             //文件名称
        public Int64 Size;               //文件大小
        /// <summary>
        /// As with tagLst, copies of this struct share dsoLst and Data.
        /// </summary>
        public List<DataSizeOffset> dsoLst;   //dson 数据的大小和偏移量
        public Byte[] Data;             //数据
    }
    //以上内容为 ads 结构


    #region 系统选项类型

    //操作开关
    public enum OpenFlags
    {
        OnlyFile,                //文件
        OnlyDir,                 //目录
        FileAndDir               //文件和目录
    }
    #endregion


    #region 数据列表 INPUT 类型

    //列表输入类型
    public enum GridColumnInputType
    {
        /// <summary>
        /// Values are numbered explicitly, so casts to and from int stay fixed when members are
        /// reordered.
        /// </summary>
        intCol = 0,//整型

        Single = 1,        // 单精度
        Double = 2,        // 双精度

        Decimal = 3,       // 数值

        PercentCol = 4,   // 百分比

        TextColumm = 5,      // 文本格式 

        comboCol = 6,     // 组合行

        BoolCol = 7,      // 布尔型

        DateColumn = 8,     // 日期格式

        yyyymmColumn = 9,   //yyyymm格式

        hhmmColumn = 10,   //hh:mm格式
    }
    #endregion


    #region 自定义过滤规则 LogicFilter
    /// <summary>
    /// 数据包含的方式
    /// </summary>
    public enum LogicFilter
    {
        /// <summary>
        /// Numbered explicitly for the same reason as GridColumnInputType.
        /// </summary>
        Contains = 0,  // 含有查询子串的子串
        Equals = 1,    // 等于查询子串的子串
        StartWith = 2,    // 以查询子串开始的子串
        EndWith = 3,      // 以查询子串结束的子串
        RegEx = 4,          // 正则表达式
    }
    #endregion
}
