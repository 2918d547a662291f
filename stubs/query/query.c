/*
 * Stand-in for Windows' query.dll (a host component of Windows' search, not available here).
 * Built to libquery.so beside MelvaZo.exe by the build on Linux; Mono's DllImport("query.dll")
 * finds it there. LoadIFilter hands back a COM object with the IFilter vtable over the file's
 * text: the file is read as UTF-8 and served as UTF-16 in one text chunk, GetText in pieces of
 * the caller's buffer size, then the end codes. A file it cannot read fails the load.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;
typedef int32_t HRESULT;

#define S_OK 0
#define E_FAIL ((HRESULT)0x80004005)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define FILTER_E_END_OF_CHUNKS ((HRESULT)0x80041700)
#define FILTER_E_NO_MORE_TEXT ((HRESULT)0x80041701)
#define FILTER_E_NO_VALUES ((HRESULT)0x80041706)
#define FILTER_S_LAST_TEXT ((HRESULT)0x00041709)

/* STAT_CHUNK as IFilter.cs lays it out */
typedef struct {
    uint32_t idChunk, breakType, flags, locale;
    uint8_t guidPropSet[16];
    uint32_t ulKind, propid;
    void *lpwstr;
    uint32_t idChunkSource, cwcStartSource, cwcLenSource;
} STAT_CHUNK;

typedef struct Filter Filter;
typedef struct {
    HRESULT (*QueryInterface)(Filter *, const void *, void **);
    uint32_t (*AddRef)(Filter *);
    uint32_t (*Release)(Filter *);
    HRESULT (*Init)(Filter *, uint32_t, uint32_t, const void *, uint32_t *);
    HRESULT (*GetChunk)(Filter *, STAT_CHUNK *);
    HRESULT (*GetText)(Filter *, uint32_t *, wchar16 *);
    HRESULT (*GetValue)(Filter *, void **);
    HRESULT (*BindRegion)(Filter *, void *, const void *, void **);
} FilterVtbl;

struct Filter {
    const FilterVtbl *vtbl;
    uint32_t refs;
    wchar16 *text;
    size_t len, pos;
    int chunk;
};

static HRESULT QueryInterface(Filter *f, const void *iid, void **out) { (void)iid; f->refs++; *out = f; return S_OK; }
static uint32_t AddRef(Filter *f) { return ++f->refs; }
static uint32_t Release(Filter *f)
{
    uint32_t r = --f->refs;
    if (r == 0) { free(f->text); free(f); }
    return r;
}
static HRESULT Init(Filter *f, uint32_t flags, uint32_t n, const void *attrs, uint32_t *outFlags)
{
    (void)flags; (void)n; (void)attrs;
    f->pos = 0; f->chunk = 0;
    if (outFlags) *outFlags = 0;
    return S_OK;
}
static HRESULT GetChunk(Filter *f, STAT_CHUNK *st)
{
    if (f->chunk) return FILTER_E_END_OF_CHUNKS;
    f->chunk = 1;
    memset(st, 0, sizeof *st);
    st->idChunk = 1;
    st->flags = 1; /* CHUNK_TEXT */
    st->idChunkSource = 1;
    st->cwcLenSource = (uint32_t)f->len;
    return S_OK;
}
static HRESULT GetText(Filter *f, uint32_t *pcwc, wchar16 *buf)
{
    if (f->pos >= f->len) { *pcwc = 0; return FILTER_E_NO_MORE_TEXT; }
    size_t room = *pcwc > 1 ? *pcwc - 1 : 0; /* keep one for the terminator */
    size_t n = f->len - f->pos;
    if (n > room) n = room;
    memcpy(buf, f->text + f->pos, n * sizeof(wchar16));
    buf[n] = 0;
    f->pos += n;
    *pcwc = (uint32_t)n;
    return f->pos >= f->len ? FILTER_S_LAST_TEXT : S_OK;
}
static HRESULT GetValue(Filter *f, void **v) { (void)f; (void)v; return FILTER_E_NO_VALUES; }
static HRESULT BindRegion(Filter *f, void *r, const void *iid, void **p) { (void)f; (void)r; (void)iid; (void)p; return E_NOTIMPL; }

static const FilterVtbl vtbl = { QueryInterface, AddRef, Release, Init, GetChunk, GetText, GetValue, BindRegion };

/* UTF-16 path to UTF-8 */
static char *path_utf8(const wchar16 *w)
{
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 4 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | ((c >> 12) & 0x3F)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return s;
}

/* UTF-8 bytes to UTF-16; a byte that starts no valid sequence becomes U+FFFD */
static wchar16 *utf16_from(const unsigned char *s, size_t n, size_t *outLen)
{
    wchar16 *w = malloc((n + 1) * sizeof(wchar16));
    size_t i = 0, k = 0;
    if (n >= 3 && s[0] == 0xEF && s[1] == 0xBB && s[2] == 0xBF) i = 3;
    while (i < n) {
        uint32_t c = s[i];
        int extra = c < 0x80 ? 0 : (c & 0xE0) == 0xC0 ? 1 : (c & 0xF0) == 0xE0 ? 2 : (c & 0xF8) == 0xF0 ? 3 : -1;
        if (extra < 0 || i + extra >= n + (extra == 0)) { w[k++] = 0xFFFD; i++; continue; }
        c = extra == 0 ? c : c & (0x3F >> extra);
        int ok = 1;
        for (int j = 1; j <= extra; j++) {
            if ((s[i + j] & 0xC0) != 0x80) { ok = 0; break; }
            c = (c << 6) | (s[i + j] & 0x3F);
        }
        if (!ok) { w[k++] = 0xFFFD; i++; continue; }
        i += extra + 1;
        if (c >= 0x10000) { c -= 0x10000; w[k++] = (wchar16)(0xD800 + (c >> 10)); w[k++] = (wchar16)(0xDC00 + (c & 0x3FF)); }
        else w[k++] = (wchar16)c;
    }
    *outLen = k;
    return w;
}

HRESULT LoadIFilter(const wchar16 *path, void *outer, void **ppIUnk)
{
    (void)outer;
    *ppIUnk = NULL;
    char *p = path_utf8(path);
    FILE *fp = fopen(p, "rb");
    free(p);
    if (!fp) return E_FAIL;
    size_t cap = 4096, n = 0, r;
    unsigned char *data = malloc(cap);
    while ((r = fread(data + n, 1, cap - n, fp)) > 0) {
        n += r;
        if (n == cap) data = realloc(data, cap *= 2);
    }
    int err = ferror(fp);
    fclose(fp);
    if (err) { free(data); return E_FAIL; }
    Filter *f = calloc(1, sizeof *f);
    f->vtbl = &vtbl;
    f->refs = 1;
    f->text = utf16_from(data, n, &f->len);
    free(data);
    *ppIUnk = f;
    return S_OK;
}
