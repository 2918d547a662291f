/*
 * Declares the Windows IFilter COM interface with the enums and structs it marshals, for reading
 * text out of documents through installed filters. A caller calls Init once, then GetChunk for
 * each chunk and, for text chunks, GetText repeatedly until FILTER_E_NO_MORE_TEXT, moving on until
 * GetChunk returns FILTER_E_END_OF_CHUNKS.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IFilter
{
    public enum CHUNK_BREAKTYPE
    {
        CHUNK_NO_BREAK = 0,
        CHUNK_EOW = CHUNK_NO_BREAK + 1,
        CHUNK_EOS = CHUNK_EOW + 1,
        CHUNK_EOP = CHUNK_EOS + 1,
        CHUNK_EOC = CHUNK_EOP + 1
    }

    [Flags]
    public enum CHUNKSTATE
    {
        CHUNK_TEXT = 0x1,
        CHUNK_VALUE = 0x2,
        CHUNK_FILTER_OWNED_VALUE = 0x4
    }

    /// <summary>
    /// IFilter 的返回值(Windows 的 filter.h / filterr.h)
    /// </summary>
    public enum IFilterReturnCodes : uint
    {
        /// <summary>
        /// Held as uint because failure HRESULTs have the top bit set; the PreserveSig methods
        /// return int, so a result must be cast before comparing, e.g. FILTER_E_END_OF_CHUNKS comes
        /// back as a negative int.
        /// </summary>
        S_OK = 0,
        E_ACCESSDENIED = 0x80070005,
        E_HANDLE = 0x80070006,
        E_INVALIDARG = 0x80070057,
        E_OUTOFMEMORY = 0x8007000E,
        E_NOTIMPL = 0x80004001,
        E_FAIL = 0x80004005,
        FILTER_E_PASSWORD = 0x8004170B,
        FILTER_E_UNKNOWNFORMAT = 0x8004170C,
        FILTER_E_NO_TEXT = 0x80041705,
        FILTER_E_NO_VALUES = 0x80041706,
        FILTER_E_END_OF_CHUNKS = 0x80041700,
        FILTER_E_NO_MORE_TEXT = 0x80041701,
        FILTER_E_NO_MORE_VALUES = 0x80041702,
        FILTER_E_ACCESS = 0x80041703,
        /// <summary>
        /// Codes with the top bit clear, like this one and the FILTER_S values, report success, not
        /// failure.
        /// </summary>
        FILTER_W_MONIKER_CLIPPED = 0x00041704,
        FILTER_E_EMBEDDING_UNAVAILABLE = 0x80041707,
        FILTER_E_LINK_UNAVAILABLE = 0x80041708,
        FILTER_S_LAST_TEXT = 0x00041709,
        FILTER_S_LAST_VALUES = 0x0004170A
    }

    public struct FILTERREGION
    {
        public uint idChunk;
        public uint cwcStart;
        public uint cwcExtent;
    }

    public struct FULLPROPSPEC
    {
        public Guid guidPropSet;
        public PROPSPEC psProperty;
    }

    [Flags]
    public enum IFILTER_INIT : uint
    {
        NONE = 0x0,
        CANON_PARAGRAPHS = 0x1,
        HARD_LINE_BREAKS = 0x2,
        CANON_HYPHENS = 0x4,
        CANON_SPACES = 0x8,
        APPLY_INDEX_ATTRIBUTES = 0x10,
        APPLY_CRAWL_ATTRIBUTES = 0x100,
        APPLY_OTHER_ATTRIBUTES = 0x20,
        INDEXING_ONLY = 0x40,
        SEARCH_LINKS = 0x80,
        FILTER_OWNED_VALUE_OK = 0x200
    }

    /// <summary>
    /// With InterfaceIsIUnknown the methods map to vtable slots by declaration order, so members
    /// must not be reordered.
    /// </summary>
    [ComImport,
    Guid("89BCB740-6119-101A-BCB7-00DD010655AF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFilter
    {
        /// <summary>
        /// PreserveSig hands back the raw HRESULT instead of throwing, so end-of-data codes can be
        /// tested as normal results.
        /// </summary>
        [PreserveSig]
        int Init(
                [In]
                [MarshalAs(UnmanagedType.U4)]
                IFILTER_INIT grfFlags,
                [In] uint cAttributes,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
                [In]
                 FULLPROPSPEC[] aAttributes,
                [In][Out] ref uint pdwFlags);

        [PreserveSig]
        int GetChunk([Out] out STAT_CHUNK pStat);

        /// <summary>
        /// pcwcBuffer goes in as the buffer size in characters and comes back as the count written;
        /// the StringBuilder needs at least that capacity.
        /// </summary>
        [PreserveSig]
        int GetText([In][Out] ref uint pcwcBuffer,
                    [Out]
                    [MarshalAs(UnmanagedType.LPWStr, SizeParamIndex = 0)]
                     StringBuilder buffer);

        /// <summary>
        /// Without PreserveSig a failing HRESULT, including FILTER_E_NO_MORE_VALUES, surfaces as an
        /// exception.
        /// </summary>
        void GetValue([MarshalAs(UnmanagedType.SysInt)] ref UIntPtr ppPropValue);

        void BindRegion([In]
                        [MarshalAs(UnmanagedType.Struct)]
                        FILTERREGION origPos,
                        [In] ref Guid riid,
                        [MarshalAs(UnmanagedType.SysInt)][In][Out] ref UIntPtr ppunk);
    }

    public struct PROPSPEC
    {
        public uint ulKind;
        public uint propid;
        public IntPtr lpwstr;
    }

    public struct STAT_CHUNK
    {
        public uint idChunk;
        [MarshalAs(UnmanagedType.U4)]
        public CHUNK_BREAKTYPE breakType;
        [MarshalAs(UnmanagedType.U4)]
        public CHUNKSTATE flags;
        public uint locale;
        [MarshalAs(UnmanagedType.Struct)]
        public FULLPROPSPEC attribute;
        public uint idChunkSource;
        public uint cwcStartSource;
        public uint cwcLenSource;
    };
}
