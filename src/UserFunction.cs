/*
 * Unit conversions for printing and page setup, based on a fixed 96 pixels per inch, 72 points per
 * inch and 25.4 mm per inch, with integer results rounded half away from zero. Also a binary
 * search over a file list sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace MelvaZo
{
    class UserFunction
    {


        /// <summary>
        /// Pixels per inch used by every pixel conversion below.
        /// </summary>
        private static int _InchesToPiexls = 96;
        /// <summary>
        /// 打印时点转像素
        /// </summary>
        /// <param name=x>打印时点（1/72 英寸）</param>
        /// <returns>像素</returns>
        public static float ScalePointToPixels(float x)
        {
            // 72 points is one inch, so 36 points gives 36 / 72 * 96 = 48 pixels.
            return  x / 72 * _InchesToPiexls;
        }
        /// <summary>
        /// 厘英寸转像素
        /// </summary>
        public static int CentiInchesToPiexls(int m)
        {
            // The input is in hundredths of an inch, so 50 gives 50 * 96 / 100 = 48, and 1 gives
            // 0.96, which rounds to 1.
            float px = m * _InchesToPiexls / 100f;

            int p1 = (int)Math.Round(px, 0, MidpointRounding.AwayFromZero);
            return p1;
        }
        /// <summary>
        /// 英寸转毫米
        /// </summary>
        /// <param name="Inches">英寸</param>
        /// <returns>毫米</returns>
        public static int InchesTomm(float Inches)
        {
            // One inch gives 25.4, which rounds to 25 mm.
            return (int)Math.Round(Inches * 25.4f, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// 毫米转英寸
        /// </summary>
        /// <param name="mm">毫米</param>
        /// <returns>英寸</returns>
        public static float mmToInches(float mm)
        {
            return mm / 25.4f;
        }
        /// <summary>
        /// 毫米转英寸并乘100
        /// </summary>
        public static int mmToInches100(int mm)
        {
            // 10 mm gives 1000 / 25.4 = 39.37, which rounds to 39.
            return (int)Math.Round(mm * 100f / 25.4f, 0, MidpointRounding.AwayFromZero);//乘100是因为PageSetting
        }
        /// <summary>
        /// 毫米转像素点
        /// </summary>
        public static int mmToPiexls(int mm)
        {
            //1像素=0.0254/96m
            float px = mm * _InchesToPiexls / 25.4f;
            // 10 mm gives 10 * 96 / 25.4 = 37.8, which rounds to 38 pixels.
            int p1 = (int)Math.Round(px, MidpointRounding.AwayFromZero);
            return p1;
        }
        /************************************************************************/
        /* 说明     ：二分查找法，必须先排序好。							                    */
        /* 函数名   ：Half_Find                                                 */
        /* 参       数：                                                        */
        /* 参数名       参数类型                参数含义；1返回值2:传参数3:传参数会改变值 */
        /* flns                 List<MyFileInfoClass>   数组                */
        /* low                   Int                            低位置       */
        /* high                  Int                            高位置       */
        /* fileName              String                                           */
        /* 返回值:int 找到返回位置值，否则为-1                                  */
        /************************************************************************/
        public static int Half_Find(List<MyFileInfoClass> flns, int low, int high, string fileName)
        {
            // Searches the inclusive range low..high. The list must be sorted by FileName in the
            // order string.Compare uses, as CompareFileName gives. For ["a","c","e"] and "e",
            // index 1 holds "c", so low becomes 2, and index 2 matches.
            while (low <= high)
            {
                int index = (low + high) / 2; //求中间位置
                int direct = string.Compare(fileName, flns[index].FileName); //比较中间位置的元素和关键字大小
                if (direct == 0) //表示两个字符串相等
                {
                    return index; //找到问题直接返回
                }
                else if (direct > 0) //要找的字符串大
                {
                    low = index + 1;
                }
                else if (direct < 0) //要找的字符串小
                {
                    high = index - 1;
                }
            }
            return -1;
        }
    }
}
