/*
 * Entry point. It loads settings, path favourites and file tags into the global xmlData before
 * creating the main window, so the window can rely on GlobalClass.MainXml.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    static class Program
    {
        /// <summary>
        /// 程序入口:读取设置、收藏夹和标签,再打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadData();
            Application.Run(new frmMain());
        }

        /// <summary>
        /// 读取设置、收藏夹和标签(data 目录在当前目录下)
        /// </summary>
        internal static void LoadData()
        {
            // The data path is resolved before the xmlData instance is created. Init runs before
            // the favourites and tags are filled in.
            xmlData.GetMainPath();
            GlobalClass.MainXml = new xmlData();
            GlobalClass.MainXml.Init();
            GlobalClass.MainXml.FillPathFavoritesData();
            GlobalClass.MainXml.FillTagDict(GlobalClass.MainXml.FileTag_GetInfos());
            GlobalClass.MainXml.GetFileTagDataFromBinaryFile();
        }
    }
}
