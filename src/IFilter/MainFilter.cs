/*
 * Reads the text of documents through the Windows IFilter interface obtained from query.dll,
 * either returning it whole or checking it for search strings. loadIFilter gives a filter for a
 * path or null, and each public method releases the COM object it got. Reading follows the IFilter
 * order: Init once, then GetChunk until it returns nonzero, and for every text chunk GetText until
 * it stops returning S_OK.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;     //COM互操作性

namespace IFilter
{
    /// <summary>
    /// 此命名空间内为全文检索代码
    /// </summary>
    public class MainFilter
    {
        //加载 全文检索DLL
        [DllImport("query.dll", EntryPoint = "LoadIFilter", CharSet = CharSet.Unicode)]
        private static extern int LoadIFilter(String pwcsPath, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, out IFilter ppIUnk);

        //加载对象
        private static IFilter loadIFilter(string filename)
        {
            object oOuter = null;
            IFilter filter = null;
            // No outer object is passed, so the filter is not aggregated; any HRESULT other than 0
            // counts as no filter and yields null.
            int hResult = LoadIFilter(filename, oOuter, out filter);
            if (hResult == 0)
                return filter;
            else
                return null;
        }
        /// <summary>
        /// 是否是几种支持的全文检索格式
        /// </summary>
        public static bool IsParseable(string filename)
        {
            IFilter filter = loadIFilter(filename);
            if (filter != null)
            {
                // The filter is loaded only to prove one exists for this path, then released at
                // once.
                Marshal.ReleaseComObject(filter);
                return true;
            }
            return false;
        }

        //取出文本里的字符
        public static string GetFileText(string path)
        {
            StringBuilder strRes = new StringBuilder();
            IFilter filter = null;
            try
            {
                //加载
                filter = loadIFilter(path);
                // A missing filter and a failed Init both give an empty string, the same result as
                // a document without text.
                if (filter == null) return string.Empty;
                uint pdwFlags = 0;
                STAT_CHUNK pStat = new STAT_CHUNK();
                IFILTER_INIT init = IFILTER_INIT.CANON_PARAGRAPHS
                       | IFILTER_INIT.HARD_LINE_BREAKS
                       | IFILTER_INIT.CANON_HYPHENS
                       | IFILTER_INIT.CANON_SPACES
                       | IFILTER_INIT.APPLY_INDEX_ATTRIBUTES
                       | IFILTER_INIT.APPLY_CRAWL_ATTRIBUTES
                       | IFILTER_INIT.APPLY_OTHER_ATTRIBUTES
                       | IFILTER_INIT.SEARCH_LINKS
                       | IFILTER_INIT.FILTER_OWNED_VALUE_OK;

                // No attributes are requested (0, null); pdwFlags receives the filter's output
                // flags, which are never read.
                if (filter.Init(init, 0, null, ref pdwFlags) != 0)
                    return string.Empty;

                // A nonzero result from GetChunk, normally the end of chunks or an error, ends
                // reading; non-text chunks such as property values are skipped.
                while (filter.GetChunk(out pStat) == 0)//判断缓存段是否有效，
                {
                    if (pStat.flags == CHUNKSTATE.CHUNK_TEXT)//如果缓存段是文本类型
                    {
                        IFilterReturnCodes scode = IFilterReturnCodes.S_OK;
                        while (scode == IFilterReturnCodes.S_OK)//参数assert带类型表达式而返回为S_OK
                        {
                            // pcwcBuffer is in/out: it holds the capacity in characters on entry
                            // and the count written on return, so it is reset before each call.
                            uint pcwcBuffer = 65536;
                            StringBuilder sbBuffer = new StringBuilder((int)pcwcBuffer);
                            // Text is appended even when scode is no longer S_OK, so the last
                            // piece returned together with a last-text code is kept before the
                            // loop ends.
                            scode = (IFilterReturnCodes)filter.GetText(ref pcwcBuffer, sbBuffer);
                            //在sbBuffer里返回缓存段里的pcwcBuffer个字节的文本拷贝
                            if (pcwcBuffer > 0 && sbBuffer.Length > 0)
                            {
                                int len = (int)pcwcBuffer;
                                // Clamped so ToString(0, len) never reads past the builder's
                                // length.
                                if (len > sbBuffer.Length) len = sbBuffer.Length;
                                strRes.Append(sbBuffer.ToString(0, len));
                                // Buffers are separated by a space, so a non-empty result ends
                                // with one.
                                strRes.Append(" ");
                            }
                        }
                    }
                } 
            }
            finally
            {//释放
                // Runs even when a filter call throws; the exception still propagates after the
                // release.
                if (filter != null)
                    Marshal.ReleaseComObject(filter);
            }
            return strRes.ToString();
        }
        /// <summary>
        /// True only when every FindTexts entry occurs inside some single GetText buffer, since
        /// buffers are searched separately. Any exception, including one from a null FindTexts, is
        /// swallowed and yields false; an empty FindTexts also yields false, as the completion
        /// check sits inside the per-entry loop.
        /// </summary>
        public static bool HaveFilterYn(string FileName, string[] FindTexts, bool IgnoreCase = true)
        {
            bool result = false;
            IFilter filter = null;
            try
            {
                //加载
                filter = loadIFilter(FileName);
                if (filter == null) return false;
                uint pdwFlags = 0;
                IFILTER_INIT init = IFILTER_INIT.CANON_PARAGRAPHS
                       | IFILTER_INIT.HARD_LINE_BREAKS
                       | IFILTER_INIT.CANON_HYPHENS
                       | IFILTER_INIT.CANON_SPACES
                       | IFILTER_INIT.APPLY_INDEX_ATTRIBUTES
                       | IFILTER_INIT.APPLY_CRAWL_ATTRIBUTES
                       | IFILTER_INIT.APPLY_OTHER_ATTRIBUTES
                       | IFILTER_INIT.SEARCH_LINKS
                       | IFILTER_INIT.FILTER_OWNED_VALUE_OK;

                if (filter.Init(init, 0, null, ref pdwFlags) != 0)
                    return false;
                STAT_CHUNK pStat = new STAT_CHUNK();
                int findLen = 0;
                // HaveYns keeps each entry from being counted twice and findLen counts the found
                // ones. Example: {"a","b"} with a in buffer 1 and b in buffer 2 gives findLen 1,
                // then 2, and result true.
                bool[] HaveYns = new bool[FindTexts.Length];
                while (filter.GetChunk(out pStat) == 0)//判断缓存段是否有效，
                {
                    if (pStat.flags == CHUNKSTATE.CHUNK_TEXT)//如果缓存段是文本类型
                    {
                        IFilterReturnCodes scode = IFilterReturnCodes.S_OK;
                        while (scode == IFilterReturnCodes.S_OK)//参数assert带类型表达式而返回为S_OK
                        {
                            uint pcwcBuffer = 65536;
                            StringBuilder sbBuffer = new StringBuilder((int)pcwcBuffer);
                            scode = (IFilterReturnCodes)filter.GetText(ref pcwcBuffer, sbBuffer);
                            //在sbBuffer里返回缓存段里的pcwcBuffer个字节的文本拷贝
                            if (pcwcBuffer > 0 && sbBuffer.Length > 0)
                            {
                                int len = (int)pcwcBuffer;
                                if (len > sbBuffer.Length) len = sbBuffer.Length;
                                string tmpStr = sbBuffer.ToString(0, len);
                                for (int ii = 0; ii < FindTexts.Length; ii++)
                                {
                                    if (!HaveYns[ii])
                                    {
                                        string FindText = FindTexts[ii];
                                        if (IgnoreCase)
                                        {
                                            // An empty search string matches at index 0 and counts
                                            // as found.
                                            if (tmpStr.IndexOf(FindText,System.StringComparison.OrdinalIgnoreCase) > -1)
                                            {
                                                HaveYns[ii] = true;
                                                findLen++;
                                            }
                                        }
                                        else
                                        {
                                            if (tmpStr.Contains(FindText))
                                            {
                                                HaveYns[ii] = true;
                                                findLen++;
                                            }
                                        }
                                        if (findLen == FindTexts.Length)
                                        {
                                            result = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // After this chunk's buffers are read, a completed search requests no more
                        // chunks.
                        if (result) break;
                    }
                    if (result) break;
                }

            }
            catch
            {
            }
            finally
            {//释放
                if (filter != null)
                    Marshal.ReleaseComObject(filter);
            }
            return result;
        }
    }

}
