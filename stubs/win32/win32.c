/*
 * STAND-IN for the Windows system libraries (kernel32, user32, gdi32, ole32) that the library calls
 * through DllImport, for running under Mono on Linux, where those libraries don't exist. Mono maps
 * the DllImports of LorlaRel.dll to this library (LorlaRel.dll.config); on Windows the real ones
 * are used. Only the entry points that the library reaches while it starts up and does its jobs are
 * here. Functions with a plain answer do that work (MulDiv, GetCurrentThreadId, CoGetMalloc's
 * allocator); the display is a plain stand-in: a 96-dpi true-colour screen that hands out no device
 * contexts and no GDI objects, as GDI answers when it has none to give, and whose message queue
 * (Windows Forms' own under Mono) holds nothing that PeekMessage could take.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <malloc.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int32_t BOOL;
typedef uint32_t DWORD;
typedef int32_t HRESULT;
typedef void *HANDLE;

/* kernel32 */

/* nNumber * nNumerator / nDenominator in 64 bits, rounded half away from zero; -1 on overflow or
   a zero denominator. */
int32_t MulDiv(int32_t nNumber, int32_t nNumerator, int32_t nDenominator)
{
	if (nDenominator == 0)
		return -1;
	int64_t p = (int64_t)nNumber * nNumerator, d = nDenominator;
	int64_t q = (llabs(p) + llabs(d) / 2) / llabs(d);
	if ((p < 0) != (d < 0))
		q = -q;
	if (q > INT32_MAX || q < INT32_MIN)
		return -1;
	return (int32_t)q;
}

DWORD GetCurrentThreadId(void)
{
	return (DWORD)syscall(SYS_gettid);
}

/* The ANSI code page: Western European (Windows-1252). */
DWORD GetACP(void)
{
	return 1252;
}

/* Windows NT 6.1, build 7601: major version in the low byte, minor in the next, build above. */
DWORD GetVersion(void)
{
	return (7601u << 16) | (1u << 8) | 6u;
}

/* user32 / gdi32: the screen */

HANDLE GetDC(HANDLE hWnd)
{
	(void)hWnd;
	return NULL;
}

int32_t ReleaseDC(HANDLE hWnd, HANDLE hDC)
{
	(void)hWnd;
	(void)hDC;
	return 1;
}

int32_t GetDeviceCaps(HANDLE hdc, int32_t index)
{
	(void)hdc;
	switch (index) {
	case 8:   return 1024; /* HORZRES */
	case 10:  return 768;  /* VERTRES */
	case 12:  return 32;   /* BITSPIXEL */
	case 14:  return 1;    /* PLANES */
	case 88:  return 96;   /* LOGPIXELSX */
	case 90:  return 96;   /* LOGPIXELSY */
	default:  return 0;    /* SIZEPALETTE (104) and the rest: no palette, no further abilities */
	}
}

/* No Win32 message is ever waiting: Mono's Windows Forms keeps its own queue. */
BOOL PeekMessage(void *lpMsg, HANDLE hWnd, uint32_t wMsgFilterMin, uint32_t wMsgFilterMax, uint32_t wRemoveMsg)
{
	(void)lpMsg;
	(void)hWnd;
	(void)wMsgFilterMin;
	(void)wMsgFilterMax;
	(void)wRemoveMsg;
	return 0;
}

HANDLE GetStockObject(int32_t i)
{
	(void)i;
	return NULL;
}

/* No handle is a GDI object of this screen: nothing is described (the buffer is cleared) or deleted. */
int32_t GetObject(HANDLE h, int32_t c, void *pv)
{
	(void)h;
	if (pv != NULL && c > 0)
		memset(pv, 0, (size_t)c);
	return 0;
}

BOOL DeleteObject(HANDLE ho)
{
	(void)ho;
	return 0;
}

HANDLE LoadIcon(HANDLE hInstance, intptr_t lpIconName)
{
	(void)hInstance;
	(void)lpIconName;
	return NULL;
}

HANDLE CreatePalette(const void *plpal)
{
	(void)plpal;
	return NULL;
}

/* The code pages that have a GDI character set, with the charset and the bit of the code page in
   FONTSIGNATURE.fsCsb[0]. */
static const struct { uint32_t charset, codepage, csb; } charsets[] = {
	{ 0, 1252, 0 }, { 238, 1250, 1 }, { 204, 1251, 2 }, { 161, 1253, 3 }, { 162, 1254, 4 },
	{ 177, 1255, 5 }, { 178, 1256, 6 }, { 186, 1257, 7 }, { 163, 1258, 8 }, { 222, 874, 16 },
	{ 128, 932, 17 }, { 134, 936, 18 }, { 129, 949, 19 }, { 136, 950, 20 }, { 130, 1361, 21 },
};

typedef struct { uint32_t ciCharset, ciACP; uint32_t fsUsb[4], fsCsb[2]; } CHARSETINFO;

/* lpSrc is a charset (TCI_SRCCHARSET = 1), a code page (TCI_SRCCODEPAGE = 2) or a pointer to the
   fsCsb bits (TCI_SRCFONTSIG = 3); the first matching entry fills lpCs. */
BOOL TranslateCharsetInfo(uintptr_t lpSrc, CHARSETINFO *lpCs, uint32_t dwFlags)
{
	for (size_t i = 0; i < sizeof charsets / sizeof charsets[0]; i++) {
		int hit = dwFlags == 1 ? lpSrc == charsets[i].charset
		        : dwFlags == 2 ? lpSrc == charsets[i].codepage
		        : dwFlags == 3 ? lpSrc && (*(const uint32_t *)lpSrc & (1u << charsets[i].csb)) != 0
		        : 0;
		if (hit) {
			memset(lpCs, 0, sizeof *lpCs);
			lpCs->ciCharset = charsets[i].charset;
			lpCs->ciACP = charsets[i].codepage;
			lpCs->fsCsb[0] = 1u << charsets[i].csb;
			return 1;
		}
	}
	return 0;
}

/* ole32: the task memory allocator (IMalloc) */

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct IMalloc IMalloc;
typedef struct {
	HRESULT (*QueryInterface)(IMalloc *, const GUID *, void **);
	uint32_t (*AddRef)(IMalloc *);
	uint32_t (*Release)(IMalloc *);
	void *(*Alloc)(IMalloc *, size_t);
	void *(*Realloc)(IMalloc *, void *, size_t);
	void (*Free)(IMalloc *, void *);
	size_t (*GetSize)(IMalloc *, void *);
	int32_t (*DidAlloc)(IMalloc *, void *);
	void (*HeapMinimize)(IMalloc *);
} IMallocVtbl;
struct IMalloc { const IMallocVtbl *lpVtbl; };

static const GUID IID_IUnknown = { 0x00000000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IMalloc = { 0x00000002, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

/* The same heap as the runtime's CoTaskMemAlloc/CoTaskMemFree (malloc), as on Windows, where the
   task allocator and CoTaskMem* share one heap. */
static void *block_alloc(IMalloc *self, size_t cb)
{
	(void)self;
	return malloc(cb);
}

static void *block_realloc(IMalloc *self, void *pv, size_t cb)
{
	(void)self;
	return realloc(pv, cb);
}

static void block_free(IMalloc *self, void *pv)
{
	(void)self;
	free(pv);
}

static size_t block_size(IMalloc *self, void *pv)
{
	(void)self;
	return pv ? malloc_usable_size(pv) : (size_t)-1;
}

static int32_t block_did_alloc(IMalloc *self, void *pv)
{
	(void)self;
	(void)pv;
	return -1; /* can't tell */
}

static void heap_minimize(IMalloc *self)
{
	(void)self;
}

static uint32_t malloc_addref(IMalloc *self)
{
	(void)self;
	return 2; /* the allocator lives as long as the process */
}

static uint32_t malloc_release(IMalloc *self)
{
	(void)self;
	return 1;
}

static HRESULT malloc_query(IMalloc *self, const GUID *riid, void **ppv)
{
	if (!memcmp(riid, &IID_IUnknown, sizeof(GUID)) || !memcmp(riid, &IID_IMalloc, sizeof(GUID))) {
		*ppv = self;
		return 0;
	}
	*ppv = NULL;
	return (HRESULT)0x80004002; /* E_NOINTERFACE */
}

static const IMallocVtbl malloc_vtbl = {
	malloc_query, malloc_addref, malloc_release, block_alloc, block_realloc,
	block_free, block_size, block_did_alloc, heap_minimize
};
static IMalloc task_malloc = { &malloc_vtbl };

HRESULT CoGetMalloc(DWORD dwMemContext, IMalloc **ppMalloc)
{
	if (dwMemContext != 1) { /* MEMCTX_TASK */
		*ppMalloc = NULL;
		return (HRESULT)0x80070057; /* E_INVALIDARG */
	}
	*ppMalloc = &task_malloc;
	return 0;
}
