/*
 * STAND-IN for the Windows system libraries (kernel32, advapi32, user32, gdi32, ole32) that the
 * library calls through DllImport, for running under Mono on Linux, where those libraries don't
 * exist. Mono maps the DllImports of LorlaRel.dll to this library (LorlaRel.dll.config); on
 * Windows the real ones are used. Only the entry points that the library reaches while it starts up
 * and does its jobs are here. Functions with a plain answer do that work (MulDiv,
 * GetCurrentThreadId, CoGetMalloc's allocator, files, the current folder, libraries); the registry
 * (advapi32) holds no keys; the display is a plain stand-in: a 96-dpi true-colour screen of
 * 1024x768 whose DC, memory DCs and bitmaps (DIB sections) live in plain memory, with no fonts,
 * pens, brushes or palettes, as GDI answers when it has none to give, and whose message queue
 * (Windows Forms' own under Mono) holds nothing that PeekMessage could take.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <malloc.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <termios.h>
#include <sys/eventfd.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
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

/* kernel32: files, serial ports and events. A handle is a file descriptor; INVALID_HANDLE_VALUE is
   -1. An event is an eventfd, readable while signalled; nothing here waits on one. */

#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define FD(h) ((int)(intptr_t)(h))

HANDLE CreateEvent(void *lpEventAttributes, BOOL bManualReset, BOOL bInitialState, const char *lpName)
{
	(void)lpEventAttributes;
	(void)bManualReset;
	(void)lpName;
	int fd = eventfd(bInitialState ? 1 : 0, EFD_CLOEXEC);
	return fd < 0 ? NULL : (HANDLE)(intptr_t)fd;
}

BOOL SetEvent(HANDLE hEvent)
{
	uint64_t one = 1;
	return write(FD(hEvent), &one, sizeof one) == sizeof one;
}

BOOL CloseHandle(HANDLE hObject)
{
	return close(FD(hObject)) == 0;
}

/* GENERIC_READ / GENERIC_WRITE and the creation disposition (1 CREATE_NEW to 5 TRUNCATE_EXISTING);
   the share mode has no counterpart and is ignored. */
HANDLE CreateFile(const char *lpFileName, DWORD dwDesiredAccess, DWORD dwShareMode, void *lpSecurityAttributes,
	DWORD dwCreationDisposition, DWORD dwFlagsAndAttributes, HANDLE hTemplateFile)
{
	static const int creation[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
	int rd = (dwDesiredAccess & 0x80000000u) != 0, wr = (dwDesiredAccess & 0x40000000u) != 0;
	(void)dwShareMode;
	(void)lpSecurityAttributes;
	(void)dwFlagsAndAttributes;
	(void)hTemplateFile;
	if (dwCreationDisposition < 1 || dwCreationDisposition > 5)
		return INVALID_HANDLE_VALUE;
	int fd = open(lpFileName, (rd && wr ? O_RDWR : wr ? O_WRONLY : O_RDONLY) | O_NOCTTY | O_CLOEXEC |
		creation[dwCreationDisposition], 0666);
	return fd < 0 ? INVALID_HANDLE_VALUE : (HANDLE)(intptr_t)fd;
}

/* Synchronous reads only (no OVERLAPPED). */
BOOL ReadFile(HANDLE hFile, void *lpBuffer, DWORD nNumberOfBytesToRead, DWORD *lpNumberOfBytesRead, void *lpOverlapped)
{
	(void)lpOverlapped;
	ssize_t got = read(FD(hFile), lpBuffer, nNumberOfBytesToRead);
	if (lpNumberOfBytesRead)
		*lpNumberOfBytesRead = got < 0 ? 0 : (DWORD)got;
	return got >= 0;
}

typedef struct { DWORD flags, cbInQue, cbOutQue; } COMSTAT;

/* No line errors are kept; the status gives the bytes waiting to be read (FIONREAD). */
BOOL ClearCommError(HANDLE hFile, DWORD *lpErrors, COMSTAT *lpStat)
{
	int waiting;
	if (ioctl(FD(hFile), FIONREAD, &waiting) != 0)
		return 0;
	if (lpErrors)
		*lpErrors = 0;
	if (lpStat) {
		memset(lpStat, 0, sizeof *lpStat);
		lpStat->cbInQue = (DWORD)waiting;
	}
	return 1;
}

/* PURGE_TXCLEAR (4) and PURGE_RXCLEAR (8) drop the buffers; with synchronous I/O there is nothing
   for PURGE_TXABORT and PURGE_RXABORT to stop. */
BOOL PurgeComm(HANDLE hFile, DWORD dwFlags)
{
	int tx = (dwFlags & 4) != 0, rx = (dwFlags & 8) != 0;
	if (!tx && !rx)
		return fcntl(FD(hFile), F_GETFD) != -1;
	return tcflush(FD(hFile), tx && rx ? TCIOFLUSH : rx ? TCIFLUSH : TCOFLUSH) == 0;
}

/* The line settings (DCB, as Borland.Vcl._DCB marshals it: the bit fields packed in Flags). A
   terminal's are its termios speed, data bits, parity (0 none, 1 odd, 2 even) and stop bits (0 one,
   2 two); another file (a FIFO, a plain file) has no line: its DCB is zeros and any is accepted. */
typedef struct {
	DWORD DCBlength, BaudRate, Flags;
	uint16_t wReserved, XonLim, XoffLim;
	uint8_t ByteSize, Parity, StopBits;
	char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
	uint16_t wReserved1;
} DCB;

static const struct { DWORD rate; speed_t speed; } comm_rates[] = {
	{ 110, B110 }, { 300, B300 }, { 600, B600 }, { 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 },
	{ 9600, B9600 }, { 19200, B19200 }, { 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 }
};
#define COMM_RATES (sizeof comm_rates / sizeof comm_rates[0])

BOOL GetCommState(HANDLE hFile, DCB *lpDCB)
{
	struct termios t;
	memset(lpDCB, 0, sizeof *lpDCB);
	if (tcgetattr(FD(hFile), &t) != 0)
		return fcntl(FD(hFile), F_GETFD) != -1;
	lpDCB->DCBlength = sizeof *lpDCB;
	lpDCB->Flags = 1;
	for (size_t i = 0; i < COMM_RATES; i++)
		if (comm_rates[i].speed == cfgetospeed(&t))
			lpDCB->BaudRate = comm_rates[i].rate;
	tcflag_t size = t.c_cflag & CSIZE;
	lpDCB->ByteSize = size == CS5 ? 5 : size == CS6 ? 6 : size == CS7 ? 7 : 8;
	lpDCB->Parity = !(t.c_cflag & PARENB) ? 0 : (t.c_cflag & PARODD) ? 1 : 2;
	lpDCB->StopBits = (t.c_cflag & CSTOPB) ? 2 : 0;
	return 1;
}

/* Nothing here waits for comm events (no WaitCommEvent), so any mask is accepted. */
BOOL SetCommMask(HANDLE hFile, DWORD dwEvtMask)
{
	(void)dwEvtMask;
	return fcntl(FD(hFile), F_GETFD) != -1;
}

/* A speed that termios has no constant for, or a setting it can't express, is refused. */
BOOL SetCommState(HANDLE hFile, const DCB *lpDCB)
{
	static const tcflag_t sizes[] = { CS5, CS6, CS7, CS8 };
	struct termios t;
	size_t i = 0;
	if (tcgetattr(FD(hFile), &t) != 0)
		return fcntl(FD(hFile), F_GETFD) != -1;
	while (i < COMM_RATES && comm_rates[i].rate != lpDCB->BaudRate)
		i++;
	if (i == COMM_RATES || lpDCB->ByteSize < 5 || lpDCB->ByteSize > 8 || lpDCB->Parity > 2 ||
		cfsetspeed(&t, comm_rates[i].speed) != 0)
		return 0;
	t.c_cflag = (t.c_cflag & ~(CSIZE | PARENB | PARODD | CSTOPB)) | sizes[lpDCB->ByteSize - 5] |
		(lpDCB->Parity ? PARENB : 0) | (lpDCB->Parity == 1 ? PARODD : 0) | (lpDCB->StopBits ? CSTOPB : 0);
	return tcsetattr(FD(hFile), TCSANOW, &t) == 0;
}

/* Files, the current folder and libraries. Mono passes the strings as UTF-8. */

BOOL DeleteFile(const char *lpFileName)
{
	return unlink(lpFileName) == 0;
}

/* Copies the bytes and the permissions; with bFailIfExists an existing target is left as it is
   and the copy fails. */
BOOL CopyFile(const char *lpExistingFileName, const char *lpNewFileName, BOOL bFailIfExists)
{
	struct stat st;
	char buf[65536];
	ssize_t n = 0;
	int in = open(lpExistingFileName, O_RDONLY), out = -1;
	if (in >= 0 && fstat(in, &st) == 0)
		out = open(lpNewFileName, O_WRONLY | O_CREAT | (bFailIfExists ? O_EXCL : O_TRUNC), st.st_mode & 0777);
	if (out >= 0)
		while ((n = read(in, buf, sizeof buf)) > 0)
			if (write(out, buf, (size_t)n) != n) {
				n = -1;
				break;
			}
	if (in >= 0)
		close(in);
	if (out < 0)
		return 0;
	if (close(out) != 0 || n < 0) {
		unlink(lpNewFileName);
		return 0;
	}
	return 1;
}

/* The file of the program for a NULL module; any other handle (Mono gives -1 for a managed
   module) names no file here, and the call fails as for an unknown module. A path longer than the
   buffer is cut and the buffer size returned. */
DWORD GetModuleFileName(HANDLE hModule, char *lpFilename, DWORD nSize)
{
	if (hModule != NULL || nSize == 0)
		return 0;
	ssize_t n = readlink("/proc/self/exe", lpFilename, nSize);
	if (n < 0)
		return 0;
	if ((DWORD)n >= nSize) {
		lpFilename[nSize - 1] = 0;
		return nSize;
	}
	lpFilename[n] = 0;
	return (DWORD)n;
}

BOOL SetCurrentDirectory(const char *lpPathName)
{
	return chdir(lpPathName) == 0;
}

/* NULL when the library isn't there (an empty name too, which dlopen would take for the
   program). */
HANDLE LoadLibrary(const char *lpLibFileName)
{
	return lpLibFileName && *lpLibFileName ? dlopen(lpLibFileName, RTLD_NOW | RTLD_LOCAL) : NULL;
}

void *GetProcAddress(HANDLE hModule, const char *lpProcName)
{
	return hModule ? dlsym(hModule, lpProcName) : NULL;
}

BOOL FreeLibrary(HANDLE hLibModule)
{
	return hLibModule && dlclose(hLibModule) == 0;
}

/* advapi32: the registry, which holds no keys here */

int32_t RegOpenKeyEx(HANDLE hKey, const char *lpSubKey, DWORD ulOptions, DWORD samDesired, HANDLE *phkResult)
{
	(void)hKey;
	(void)lpSubKey;
	(void)ulOptions;
	(void)samDesired;
	*phkResult = NULL;
	return 2; /* ERROR_FILE_NOT_FOUND */
}

int32_t RegQueryValueEx(HANDLE hKey, const char *lpValueName, DWORD *lpReserved, DWORD *lpType, void *lpData, DWORD *lpcbData)
{
	(void)hKey;
	(void)lpValueName;
	(void)lpReserved;
	(void)lpType;
	(void)lpData;
	(void)lpcbData;
	return 2; /* ERROR_FILE_NOT_FOUND */
}

/* FORMAT_MESSAGE_FROM_SYSTEM (0x1000) alone: the system's text for dwMessageId (here the C
   library's, as the error codes that the runtime reads here are errno values) into the lpBuffer
   of nSize characters; the characters written, 0 for any other request. */
DWORD FormatMessage(DWORD dwFlags, const void *lpSource, DWORD dwMessageId, DWORD dwLanguageId,
                    char *lpBuffer, DWORD nSize, void *Arguments)
{
	(void)lpSource;
	(void)dwLanguageId;
	(void)Arguments;
	if (dwFlags != 0x1000 || nSize == 0)
		return 0;
	int n = snprintf(lpBuffer, nSize, "%s", strerror((int)dwMessageId));
	return n < 0 ? 0 : (DWORD)n < nSize ? (DWORD)n : nSize - 1;
}

/* user32 / gdi32: the screen */

typedef struct gdi_bitmap gdi_bitmap;
typedef struct { uint32_t magic, type; gdi_bitmap *bitmap; uint32_t text, bk; } gdi_dc;
static gdi_dc screen_dc;

/* The screen's DC; windows have none (Windows Forms paints them). */
HANDLE GetDC(HANDLE hWnd)
{
	return hWnd ? NULL : &screen_dc;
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

/* SM_CXSCREEN and SM_CYSCREEN: the screen's size in pixels; 0 for the other metrics. */
int32_t GetSystemMetrics(int32_t nIndex)
{
	return nIndex == 0 ? GetDeviceCaps(NULL, 8) : nIndex == 1 ? GetDeviceCaps(NULL, 10) : 0;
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

HANDLE LoadIcon(HANDLE hInstance, intptr_t lpIconName)
{
	(void)hInstance;
	(void)lpIconName;
	return NULL;
}

HANDLE LoadCursor(HANDLE hInstance, intptr_t lpCursorName)
{
	(void)hInstance;
	(void)lpCursorName;
	return NULL;
}

HANDLE CreatePalette(const void *plpal)
{
	(void)plpal;
	return NULL;
}

HANDLE CreateHalftonePalette(HANDLE hdc)
{
	(void)hdc;
	return NULL;
}

HANDLE CreateBrushIndirect(const void *plbrush)
{
	(void)plbrush;
	return NULL;
}

/* GDI objects on plain memory: a handle is the address of its object, which begins with a mark
   and its type. A bitmap keeps its rows bottom-up (top-down for a DIB section of negative height),
   each padded to 4 bytes: a DIB section in the format it was made with (16 bits are not kept), a
   device-dependent bitmap (no bmBits for GetObject) in the screen's 32 bits or in 1 bit. A memory
   DC holds the bitmap selected into it, at first a 1x1 monochrome one, as GDI does. */

enum { GDI_MARK = 0x6f494447, OBJ_DC = 3, OBJ_BITMAP = 7, OBJ_MEMDC = 10 };

typedef struct { uint32_t biSize; int32_t biWidth, biHeight; uint16_t biPlanes, biBitCount;
	uint32_t biCompression, biSizeImage; int32_t biXPelsPerMeter, biYPelsPerMeter;
	uint32_t biClrUsed, biClrImportant; } BITMAPINFOHEADER;
typedef struct { BITMAPINFOHEADER bmiHeader; uint32_t bmiColors[256]; } BITMAPINFO;
typedef struct { int32_t bmType, bmWidth, bmHeight, bmWidthBytes; uint16_t bmPlanes, bmBitsPixel;
	void *bmBits; } BITMAP;
typedef struct { BITMAP dsBm; BITMAPINFOHEADER dsBmih; uint32_t dsBitfields[3]; HANDLE dshSection;
	uint32_t dsOffset; } DIBSECTION;
struct gdi_bitmap { uint32_t magic, type; DIBSECTION ds; uint8_t *bits; uint32_t colors[256]; };

static uint8_t stock_bits[4];
static gdi_bitmap stock_bitmap = { GDI_MARK, OBJ_BITMAP, { { 0, 1, 1, 4, 1, 1, NULL } }, stock_bits,
	{ 0, 0xFFFFFF } };
static gdi_dc screen_dc = { GDI_MARK, OBJ_DC, NULL, 0, 0xFFFFFF };

static void *gdi_object(HANDLE h, uint32_t type)
{
	const uint32_t *o = h;
	return o && o[0] == GDI_MARK && (o[1] == type || (type == OBJ_DC && o[1] == OBJ_MEMDC)) ? h : NULL;
}

static gdi_bitmap *new_bitmap(int32_t width, int32_t height, int bpp, int dib)
{
	int32_t stride = (width * bpp + 31) / 32 * 4, rows = height < 0 ? -height : height;
	gdi_bitmap *b = width > 0 && rows > 0 && bpp != 16 ? calloc(1, sizeof *b) : NULL;
	if (b && !(b->bits = calloc(rows, stride))) {
		free(b);
		b = NULL;
	}
	if (b) {
		*b = (gdi_bitmap){ GDI_MARK, OBJ_BITMAP, { { 0, width, rows, stride, 1, bpp, dib ? b->bits : NULL } },
			b->bits, { 0, 0xFFFFFF } };
	}
	return b;
}

/* Row y counted from the top. */
static uint8_t *bitmap_row(gdi_bitmap *b, int32_t y)
{
	return b->bits + (b->ds.dsBmih.biHeight < 0 ? y : b->ds.dsBm.bmHeight - 1 - y) * b->ds.dsBm.bmWidthBytes;
}

/* Pixels as COLORREFs (red in the low byte); colour tables hold RGBQUADs (blue in the low byte). */
static uint32_t swap_rb(uint32_t c)
{
	return (c & 0xFF00) | (c >> 16 & 0xFF) | (c & 0xFF) << 16;
}

static uint32_t get_pixel(gdi_bitmap *b, int32_t x, int32_t y)
{
	const uint8_t *r = bitmap_row(b, y);
	int bpp = b->ds.dsBm.bmBitsPixel;
	if (bpp >= 24)
		return r[x * bpp / 8 + 2] | r[x * bpp / 8 + 1] << 8 | r[x * bpp / 8] << 16;
	int i = r[x * bpp / 8] >> (8 - bpp - x * bpp % 8) & ((1 << bpp) - 1);
	return swap_rb(b->colors[i]);
}

/* The nearest colour of the table for 8 bits and fewer. */
static void set_pixel(gdi_bitmap *b, int32_t x, int32_t y, uint32_t c)
{
	uint8_t *r = bitmap_row(b, y);
	int bpp = b->ds.dsBm.bmBitsPixel;
	if (bpp >= 24) {
		r[x * bpp / 8] = c >> 16;
		r[x * bpp / 8 + 1] = c >> 8;
		r[x * bpp / 8 + 2] = c;
		return;
	}
	int best = 0, dist = INT32_MAX;
	for (int i = 0; i < 1 << bpp; i++) {
		uint32_t t = swap_rb(b->colors[i]);
		int dr = (int)(t & 0xFF) - (int)(c & 0xFF), dg = (int)(t >> 8 & 0xFF) - (int)(c >> 8 & 0xFF);
		int db = (int)(t >> 16 & 0xFF) - (int)(c >> 16 & 0xFF), d = dr * dr + dg * dg + db * db;
		if (d < dist) {
			dist = d;
			best = i;
		}
	}
	int shift = 8 - bpp - x * bpp % 8;
	r[x * bpp / 8] = (r[x * bpp / 8] & ~(((1 << bpp) - 1) << shift)) | best << shift;
}

HANDLE CreateCompatibleDC(HANDLE hdc)
{
	(void)hdc;
	gdi_dc *dc = calloc(1, sizeof *dc);
	if (dc)
		*dc = (gdi_dc){ GDI_MARK, OBJ_MEMDC, &stock_bitmap, 0, 0xFFFFFF };
	return dc;
}

BOOL DeleteDC(HANDLE hdc)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_MEMDC);
	free(dc);
	return dc != NULL;
}

/* A bitmap into a memory DC; the one it held is returned. Other objects are not kept here. */
HANDLE SelectObject(HANDLE hdc, HANDLE h)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_MEMDC);
	gdi_bitmap *b = gdi_object(h, OBJ_BITMAP), *old;
	if (!dc || !b)
		return NULL;
	old = dc->bitmap;
	dc->bitmap = b;
	return old;
}

BOOL DeleteObject(HANDLE h)
{
	gdi_bitmap *b = gdi_object(h, OBJ_BITMAP);
	if (b && b != &stock_bitmap) {
		free(b->bits);
		free(b);
	}
	return b != NULL;
}

/* A bitmap's BITMAP, and for a DIB section given room for it its DIBSECTION; the bytes filled. */
int32_t GetObject(HANDLE h, int32_t c, void *pv)
{
	gdi_bitmap *b = gdi_object(h, OBJ_BITMAP);
	int32_t n = b && b->ds.dsBm.bmBits && c >= (int32_t)sizeof(DIBSECTION) ? (int32_t)sizeof(DIBSECTION) : (int32_t)sizeof(BITMAP);
	if (!b || (pv && c < (int32_t)sizeof(BITMAP)))
		return 0;
	if (pv)
		memcpy(pv, &b->ds, n);
	return n;
}

/* cEntries RGBQUADs of the colour table of the DIB section in a memory DC, from iStart; the
   entries copied, none for a bitmap of more than 8 bits. */
uint32_t GetDIBColorTable(HANDLE hdc, uint32_t iStart, uint32_t cEntries, uint32_t *prgbq)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_MEMDC);
	uint32_t size = dc && dc->bitmap->ds.dsBm.bmBits && dc->bitmap->ds.dsBm.bmBitsPixel <= 8 ? 1u << dc->bitmap->ds.dsBm.bmBitsPixel : 0;
	uint32_t n = iStart < size ? (cEntries < size - iStart ? cEntries : size - iStart) : 0;
	if (n)
		memcpy(prgbq, dc->bitmap->colors + iStart, 4 * n);
	return n;
}

HANDLE CreateDIBSection(HANDLE hdc, const BITMAPINFO *pbmi, uint32_t usage, void **ppvBits, HANDLE hSection, DWORD offset)
{
	(void)hdc;
	(void)usage;
	(void)hSection;
	(void)offset;
	const BITMAPINFOHEADER *h = &pbmi->bmiHeader;
	gdi_bitmap *b = new_bitmap(h->biWidth, h->biHeight, h->biBitCount, 1);
	if (ppvBits)
		*ppvBits = b ? b->bits : NULL;
	if (!b)
		return NULL;
	b->ds.dsBmih = *h;
	b->ds.dsBmih.biSize = sizeof *h;
	b->ds.dsBmih.biSizeImage = b->ds.dsBm.bmWidthBytes * b->ds.dsBm.bmHeight;
	if (h->biCompression == 3) /* BI_BITFIELDS */
		memcpy(b->ds.dsBitfields, pbmi->bmiColors, sizeof b->ds.dsBitfields);
	else if (h->biBitCount <= 8)
		memcpy(b->colors, pbmi->bmiColors, 4 * (h->biClrUsed && h->biClrUsed < 256u ? h->biClrUsed : 1u << h->biBitCount));
	return b;
}

/* Of the screen's 32 bits, or monochrome for a memory DC that holds a monochrome bitmap. */
HANDLE CreateCompatibleBitmap(HANDLE hdc, int32_t cx, int32_t cy)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_DC);
	return dc ? new_bitmap(cx, cy, dc->bitmap && dc->bitmap->ds.dsBm.bmBitsPixel == 1 ? 1 : 32, 0) : NULL;
}

/* The colour of a pixel of a memory DC's bitmap; CLR_INVALID outside it. */
DWORD GetPixel(HANDLE hdc, int32_t x, int32_t y)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_MEMDC);
	if (!dc || x < 0 || y < 0 || x >= dc->bitmap->ds.dsBm.bmWidth || y >= dc->bitmap->ds.dsBm.bmHeight)
		return 0xFFFFFFFF;
	return get_pixel(dc->bitmap, x, y);
}

/* lines rows of a bitmap from scan line start (counted from the bottom, or from the top for a
   top-down lpbmi) into lpvBits in lpbmi's format of 24 or 32 bits; the rows copied. */
int32_t GetDIBits(HANDLE hdc, HANDLE hbm, uint32_t start, uint32_t lines, void *lpvBits, BITMAPINFO *lpbmi, uint32_t usage)
{
	(void)hdc;
	(void)usage;
	gdi_bitmap *b = gdi_object(hbm, OBJ_BITMAP);
	const BITMAPINFOHEADER *h = &lpbmi->bmiHeader;
	if (!b || !lpvBits || h->biBitCount < 24 || h->biWidth != b->ds.dsBm.bmWidth || start >= (uint32_t)b->ds.dsBm.bmHeight)
		return 0;
	int32_t n = lines < b->ds.dsBm.bmHeight - start ? (int32_t)lines : b->ds.dsBm.bmHeight - (int32_t)start;
	int32_t top = h->biHeight < 0 ? (int32_t)start : b->ds.dsBm.bmHeight - (int32_t)start - n;
	gdi_bitmap rows = { GDI_MARK, OBJ_BITMAP, { { 0, h->biWidth, n, (h->biWidth * h->biBitCount + 31) / 32 * 4, 1,
		h->biBitCount, lpvBits }, *h }, lpvBits, { 0 } };
	rows.ds.dsBmih.biHeight = h->biHeight < 0 ? -n : n;
	for (int32_t y = 0; y < n; y++)
		for (int32_t x = 0; x < h->biWidth; x++)
			set_pixel(&rows, x, y, get_pixel(b, x, top + y));
	return n;
}

BOOL GdiFlush(void)
{
	return 1;
}

/* WHITENESS and BLACKNESS on the bitmap of a memory DC. */
BOOL PatBlt(HANDLE hdc, int32_t x, int32_t y, int32_t w, int32_t h, DWORD rop)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_MEMDC);
	if (!dc || (rop != 0x00FF0062 && rop != 0x00000042))
		return 0;
	for (int32_t j = y < 0 ? 0 : y; j < y + h && j < dc->bitmap->ds.dsBm.bmHeight; j++)
		for (int32_t i = x < 0 ? 0 : x; i < x + w && i < dc->bitmap->ds.dsBm.bmWidth; i++)
			set_pixel(dc->bitmap, i, j, rop == 0x00FF0062 ? 0xFFFFFF : 0);
	return 1;
}

/* A DC's text and background colours; the one it had before, CLR_INVALID for no DC. */
DWORD SetTextColor(HANDLE hdc, DWORD color)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_DC);
	DWORD old = dc ? dc->text : 0xFFFFFFFF;
	if (dc)
		dc->text = color;
	return old;
}

DWORD SetBkColor(HANDLE hdc, DWORD color)
{
	gdi_dc *dc = gdi_object(hdc, OBJ_DC);
	DWORD old = dc ? dc->bk : 0xFFFFFFFF;
	if (dc)
		dc->bk = color;
	return old;
}

/* SRCCOPY of a rectangle between the bitmaps of two memory DCs, each destination pixel from the
   nearest source pixel, clipped to both; a colour reaches a bitmap of 8 bits or fewer as the
   nearest colour of its table. */
BOOL StretchBlt(HANDLE hdcDest, int32_t xDest, int32_t yDest, int32_t wDest, int32_t hDest, HANDLE hdcSrc,
	int32_t xSrc, int32_t ySrc, int32_t wSrc, int32_t hSrc, DWORD rop)
{
	gdi_dc *dst = gdi_object(hdcDest, OBJ_MEMDC), *src = gdi_object(hdcSrc, OBJ_MEMDC);
	if (!dst || !src || rop != 0x00CC0020 || wDest <= 0 || hDest <= 0)
		return 0;
	for (int32_t j = 0; j < hDest; j++)
		for (int32_t i = 0; i < wDest; i++) {
			int32_t x = xDest + i, y = yDest + j;
			int32_t sx = xSrc + (int32_t)(((int64_t)2 * i + 1) * wSrc / (2 * wDest));
			int32_t sy = ySrc + (int32_t)(((int64_t)2 * j + 1) * hSrc / (2 * hDest));
			if (x >= 0 && y >= 0 && x < dst->bitmap->ds.dsBm.bmWidth && y < dst->bitmap->ds.dsBm.bmHeight
				&& sx >= 0 && sy >= 0 && sx < src->bitmap->ds.dsBm.bmWidth && sy < src->bitmap->ds.dsBm.bmHeight)
				set_pixel(dst->bitmap, x, y, get_pixel(src->bitmap, sx, sy));
		}
	return 1;
}

BOOL BitBlt(HANDLE hdc, int32_t x, int32_t y, int32_t cx, int32_t cy, HANDLE hdcSrc, int32_t x1, int32_t y1, DWORD rop)
{
	return StretchBlt(hdc, x, y, cx, cy, hdcSrc, x1, y1, cx, cy, rop);
}

/* Drawing modes that nothing here draws with: the mode that was set before (the default). */
int32_t SetBkMode(HANDLE hdc, int32_t mode)
{
	(void)hdc;
	(void)mode;
	return 2; /* OPAQUE */
}

int32_t SetROP2(HANDLE hdc, int32_t rop2)
{
	(void)hdc;
	(void)rop2;
	return 13; /* R2_COPYPEN */
}

int32_t SetStretchBltMode(HANDLE hdc, int32_t mode)
{
	(void)hdc;
	(void)mode;
	return 1; /* BLACKONWHITE */
}

BOOL UnrealizeObject(HANDLE h)
{
	(void)h;
	return 1;
}

/* No font or pen is made here, as no brush or palette is. */
HANDLE CreateFontIndirect(const void *lplf)
{
	(void)lplf;
	return NULL;
}

HANDLE CreatePenIndirect(const void *plpen)
{
	(void)plpen;
	return NULL;
}

/* The colours of the standard Windows scheme, as COLORREFs, by COLOR_* index; 0 past the table. */
static const uint32_t sys_colors[] = {
	0xC8C8C8, 0x000000, 0xD1B499, 0xDBCDBF, 0xF0F0F0, 0xFFFFFF, 0x646464, 0x000000, 0x000000, 0x000000,
	0xB4B4B4, 0xFCF7F4, 0xABABAB, 0xFF9933, 0xFFFFFF, 0xF0F0F0, 0xA0A0A0, 0x6D6D6D, 0x000000, 0x544E43,
	0xFFFFFF, 0x696969, 0xE3E3E3, 0x000000, 0xE1FFFF, 0x000000, 0xCC6600, 0xEAD1B9, 0xF2E4D7, 0xFF9933,
	0xF0F0F0,
};

DWORD GetSysColor(int32_t nIndex)
{
	return nIndex >= 0 && nIndex < (int32_t)(sizeof sys_colors / sizeof *sys_colors) ? sys_colors[nIndex] : 0;
}

/* No brush is ever made here, so there is nothing to fill with. */
int32_t FillRect(HANDLE hdc, const void *lprc, HANDLE hbr)
{
	(void)hdc;
	(void)lprc;
	(void)hbr;
	return 0;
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
