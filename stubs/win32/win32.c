/* Stand-in for the Win32 DLLs (kernel32, user32, gdi32, shell32, advapi32, ole32, winspool, msimg32) and WmfToPdf.dll that the parts call through DllImport:
   only the called functions, each with the declaration's signature (strings as Mono passes CharSet.Ansi/
   Auto ones: UTF-8). Files, time, sizes and starting a program do the real work; windows, drawing and messages are plain.
   Built by stubs/win32/win32.targets; mapped to the DLL names by <assembly>.dll.config (dllmap). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <strings.h>
#include <errno.h>

typedef int BOOL;
typedef uint32_t UINT;

static char *path(const char *p) /* Windows separators to '/' */
{
    char *s = strdup(p ? p : ""), *c;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

/* kernel32 */
BOOL CopyFile(const char *from, const char *to, BOOL failIfExists)
{
    char *a = path(from), *b = path(to), buf[65536];
    FILE *in = NULL, *out = NULL;
    BOOL ok = 0;
    size_t n;
    if (!(failIfExists && access(b, F_OK) == 0) && (in = fopen(a, "rb")) && (out = fopen(b, "wb"))) {
        ok = 1;
        while ((n = fread(buf, 1, sizeof buf, in)) > 0) if (fwrite(buf, 1, n, out) != n) { ok = 0; break; }
    }
    if (in) fclose(in);
    if (out) fclose(out);
    free(a); free(b);
    return ok;
}

BOOL DeleteFile(const char *name) { char *a = path(name); BOOL ok = unlink(a) == 0; free(a); return ok; }
BOOL RemoveDirectory(const char *name) { char *a = path(name); BOOL ok = rmdir(a) == 0; free(a); return ok; }

BOOL MoveFile(const char *from, const char *to)
{
    char *a = path(from), *b = path(to);
    BOOL ok = access(b, F_OK) != 0 && rename(a, b) == 0;
    free(a); free(b);
    return ok;
}

UINT GetFileAttributes(const char *name)
{
    char *a = path(name);
    struct stat st;
    UINT r = 0xFFFFFFFFu; /* INVALID_FILE_ATTRIBUTES */
    if (stat(a, &st) == 0)
        r = (S_ISDIR(st.st_mode) ? 0x10 : 0x80) | (access(a, W_OK) != 0 ? 0x01 : 0);
    free(a);
    return r;
}

BOOL SetFileAttributes(const char *name, UINT attrs)
{
    char *a = path(name);
    struct stat st;
    BOOL ok = stat(a, &st) == 0 && chmod(a, (attrs & 0x01) ? (st.st_mode & ~0222) : (st.st_mode | 0200)) == 0;
    free(a);
    return ok;
}

UINT GetTickCount(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (UINT)((uint64_t)t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

int MulDiv(int number, int numerator, int denominator)
{
    int64_t p = (int64_t)number * numerator, q;
    if (denominator == 0) return -1;
    q = ((p < 0) != (denominator < 0) ? p - denominator / 2 : p + denominator / 2) / denominator;
    return q > INT32_MAX || q < INT32_MIN ? -1 : (int)q;
}

UINT GetTempPath(UINT size, char *buffer)
{
    const char *t = getenv("TMPDIR");
    char p[4096];
    snprintf(p, sizeof p, "%s%s", t && *t ? t : "/tmp", t && *t && t[strlen(t) - 1] == '/' ? "" : "/");
    if (strlen(p) + 1 > size) return (UINT)strlen(p) + 1;
    strcpy(buffer, p);
    return (UINT)strlen(p);
}

UINT GetUserDefaultLCID(void) { return 1033; }
UINT GetThreadLocale(void) { return 1033; }
BOOL SetThreadLocale(UINT locale) { return 1; }
UINT GetProfileInt(const char *app, const char *key, int def) { return (UINT)def; }
void OutputDebugString(const char *s) { }
void Sleep(UINT ms) { usleep((useconds_t)ms * 1000); }
UINT GetCurrentThreadId(void) { return (UINT)syscall(SYS_gettid); }
UINT GetCurrentProcessId(void) { return (UINT)getpid(); }
BOOL CloseHandle(void *h) { return 1; }

/* user32 */
void *SendMessage(void *wnd, UINT msg, void *wParam, void *lParam) { return 0; }
BOOL PostMessage(void *wnd, UINT msg, void *wParam, void *lParam) { return 1; }
void *GetDC(void *wnd) { return (void *)1; }
int ReleaseDC(void *wnd, void *dc) { return 1; }
BOOL MessageBeep(UINT type) { return 1; }
short GetKeyState(int key) { return 0; }
void *GetFocus(void) { return 0; }
void *GetActiveWindow(void) { return 0; }

typedef struct { int left, top, right, bottom; } RECT;
int DrawText(void *dc, const char *s, int count, RECT *r, UINT format)
{
    int n = count < 0 ? (int)strlen(s ? s : "") : count;
    if (format & 0x400) r->right = r->left + n * 7, r->bottom = r->top + 16; /* DT_CALCRECT */
    return 16;
}

int GetSystemMetrics(int index)
{
    switch (index) {
    case 0: return 1024; /* SM_CXSCREEN */
    case 1: return 768;  /* SM_CYSCREEN */
    case 2: case 3: case 20: case 21: return 17; /* scroll bar sizes */
    case 4: return 23;   /* SM_CYCAPTION */
    case 5: case 6: return 1; /* borders */
    case 11: case 12: return 32; /* icons */
    default: return 0;
    }
}

UINT GetSysColor(int index)
{
    switch (index) {
    case 5: return 0xFFFFFF; /* COLOR_WINDOW */
    case 8: case 18: return 0; /* COLOR_WINDOWTEXT, COLOR_BTNTEXT */
    case 15: return 0xF0F0F0; /* COLOR_BTNFACE */
    default: return 0x808080;
    }
}

static UINT registered(const char *name) /* the same name gives the same id, from 0xC000 on */
{
    static char *names[256];
    static int count;
    int i;
    for (i = 0; i < count; i++) if (strcmp(names[i], name ? name : "") == 0) return 0xC000 + i;
    if (count == 256) return 0;
    names[count] = strdup(name ? name : "");
    return 0xC000 + count++;
}
UINT RegisterWindowMessage(const char *name) { return registered(name); }
UINT RegisterClipboardFormat(const char *name) { return registered(name); }

/* gdi32 */
static int printerCaps(void *dc, int index);
int GetDeviceCaps(void *dc, int index)
{
    if (printerCaps(dc, -1)) return printerCaps(dc, index);
    switch (index) {
    case 8: return 1024;  /* HORZRES */
    case 10: return 768;  /* VERTRES */
    case 12: return 32;   /* BITSPIXEL */
    case 14: return 1;    /* PLANES */
    case 88: case 90: return 96; /* LOGPIXELSX/Y */
    default: return 0;
    }
}

/* Functions the Win32 unit classes (Borland.Vcl.Units.Windows, ShellAPI, ShlObj, ActiveX, WinSpool) import */
typedef struct { int x, y; } POINT;
typedef struct { int cx, cy; } SIZE;
#define H ((void *)1) /* a stand-in GDI handle: objects are created, nothing is drawn */

/* kernel32 */
typedef struct { UINT size, major, minor, build, platform; char csd[128]; } OSVERSIONINFO;
BOOL GetVersionEx(OSVERSIONINFO *v) { v->major = 6; v->minor = 1; v->build = 7601; v->platform = 2; v->csd[0] = 0; return 1; }
void *CreateMutex(void *attrs, int owner, const char *name) { errno = 0; return H; } /* one process: never ERROR_ALREADY_EXISTS */
void *OpenMutex(UINT access, BOOL inherit, const char *name) { errno = 2; return 0; }
BOOL ReleaseMutex(void *h) { return 1; }
/* a process handle is its pid here (FsLibExe puts the pid in hProcess): wait while /proc/<pid> runs, else signalled */
UINT WaitForSingleObject(void *h, UINT ms) {
  char f[64], st = 0; FILE *p; long n = 0;
  for (;;) {
    snprintf(f, sizeof f, "/proc/%ld/stat", (long)(intptr_t)h);
    if (!(p = fopen(f, "r"))) return 0;
    if (fscanf(p, "%*d %*s %c", &st) != 1) st = 'Z'; fclose(p);
    if (st == 'Z' || st == 'X') return 0;
    if (ms != 0xFFFFFFFF && n >= (long)ms) return 0x102; /* WAIT_TIMEOUT */
    usleep(10000); n += 10;
  }
}
BOOL GetExitCodeProcess(void *h, UINT *code) { *code = 0; return 0; }
void *LoadLibrary(const char *name) { errno = 126; return 0; } /* ERROR_MOD_NOT_FOUND: no Windows DLLs here */
void *LoadLibraryEx(const char *name, void *file, UINT flags) { errno = 126; return 0; }
BOOL FreeLibrary(void *h) { return 1; }
void *GetModuleHandle(const char *name) { return 0; }
void *GetProcAddress(void *h, const char *name) { return 0; }
void *FindResource(void *h, const char *name, int type) { return 0; }
void *LoadResource(void *h, void *res) { return 0; }
void *LockResource(void *res) { return 0; }
BOOL FreeResource(void *res) { return 0; }
void *CreateFile(const char *name, UINT access, UINT share, void *sa, UINT disp, UINT flags, void *tmpl) { errno = 5; return (void *)-1; }

UINT GetProfileString(const char *app, const char *key, const char *def, char *buf, UINT size)
{
    snprintf(buf, size, "%s", def ? def : "");
    return (UINT)strlen(buf);
}

int GetLocaleInfo(UINT lcid, UINT type, char *buf, int size) /* LOCALE_SLANGUAGE (2), LOCALE_SABBREVLANGNAME (3) */
{
    static const struct { UINT id; const char *name, *abbrev; } l[] = {
        {1030, "Danish", "DAN"}, {1044, "Norwegian (Bokmal)", "NOR"}, {2068, "Norwegian (Nynorsk)", "NON"},
        {1053, "Swedish", "SVE"}, {1035, "Finnish", "FIN"}, {1031, "German", "DEU"}, {1033, "English (United States)", "ENU"},
        {2057, "English (United Kingdom)", "ENG"}};
    const char *s = 0;
    size_t i;
    for (i = 0; i < sizeof l / sizeof l[0]; i++)
        if (l[i].id == lcid) s = type == 3 ? l[i].abbrev : type == 2 ? l[i].name : 0;
    if (!s) { errno = 87; return 0; }
    if (size == 0) return (int)strlen(s) + 1;
    if ((int)strlen(s) + 1 > size) { errno = 122; return 0; }
    strcpy(buf, s);
    return (int)strlen(s) + 1;
}

static UINT utf8_next(const unsigned char **s);
int MultiByteToWideChar(UINT cp, UINT flags, const char *src, int n, unsigned short *dst, int size) /* Mono: the source UTF-8 */
{
    const unsigned char *s = (const unsigned char *)src, *e = s + (n < 0 ? strlen(src) + 1 : (size_t)n);
    int len = 0;
    for (; s < e; len++) {
        UINT c = utf8_next(&s);
        if (size == 0) continue;
        if (len >= size) { errno = 122; return 0; }
        dst[len] = (unsigned short)c;
    }
    if (n >= 0 && size && len < size) dst[len] = 0;
    return len;
}

void *GlobalAlloc(UINT flags, UINT size) /* the block with its size in front of it */
{
    size_t *p = calloc(1, sizeof(size_t) + size);
    if (!p) return 0;
    *p = size;
    return p + 1;
}
void *GlobalLock(void *h) { return h; }
BOOL GlobalUnlock(void *h) { return 0; }
UINT GlobalSize(void *h) { return h ? (UINT)((size_t *)h)[-1] : 0; }
void *GlobalFree(void *h) { if (h) free((size_t *)h - 1); return 0; }

/* user32: OEM (code page 437) text <-> ANSI (code page 1252) text, as Windows converts them; Mono passes an A string as UTF-8,
   a W one as UTF-16 */
static const unsigned short cp437[128] = {
    0xC7,0xFC,0xE9,0xE2,0xE4,0xE0,0xE5,0xE7,0xEA,0xEB,0xE8,0xEF,0xEE,0xEC,0xC4,0xC5,
    0xC9,0xE6,0xC6,0xF4,0xF6,0xF2,0xFB,0xF9,0xFF,0xD6,0xDC,0xA2,0xA3,0xA5,0x20A7,0x192,
    0xE1,0xED,0xF3,0xFA,0xF1,0xD1,0xAA,0xBA,0xBF,0x2310,0xAC,0xBD,0xBC,0xA1,0xAB,0xBB,
    0x2591,0x2592,0x2593,0x2502,0x2524,0x2561,0x2562,0x2556,0x2555,0x2563,0x2551,0x2557,0x255D,0x255C,0x255B,0x2510,
    0x2514,0x2534,0x252C,0x251C,0x2500,0x253C,0x255E,0x255F,0x255A,0x2554,0x2569,0x2566,0x2560,0x2550,0x256C,0x2567,
    0x2568,0x2564,0x2565,0x2559,0x2558,0x2552,0x2553,0x256B,0x256A,0x2518,0x250C,0x2588,0x2584,0x258C,0x2590,0x2580,
    0x3B1,0xDF,0x393,0x3C0,0x3A3,0x3C3,0xB5,0x3C4,0x3A6,0x398,0x3A9,0x3B4,0x221E,0x3C6,0x3B5,0x2229,
    0x2261,0xB1,0x2265,0x2264,0x2320,0x2321,0xF7,0x2248,0xB0,0x2219,0xB7,0x221A,0x207F,0xB2,0x25A0,0xA0};

/* code page 1252's 0x80..0x9F (the rest of it is Latin-1): an ANSI byte's character and back */
static const unsigned short cp1252[32] = {
    0x20AC,0x81,0x201A,0x192,0x201E,0x2026,0x2020,0x2021,0x2C6,0x2030,0x160,0x2039,0x152,0x8D,0x17D,0x8F,
    0x90,0x2018,0x2019,0x201C,0x201D,0x2022,0x2013,0x2014,0x2DC,0x2122,0x161,0x203A,0x153,0x9D,0x17E,0x178};
static UINT ansi_byte(UINT c) { UINT i; for (i = 0; i < 32 && cp1252[i] != c; i++); return i < 32 ? 0x80 + i : c; }
static UINT ansi_char(UINT b) { return b >= 0x80 && b < 0xA0 ? cp1252[b - 0x80] : b; }

static UINT utf8_next(const unsigned char **s)
{
    const unsigned char *p = *s;
    UINT c = *p++;
    if (c >= 0xF0 && p[0] && p[1] && p[2]) c = ((c & 7) << 18) | ((p[0] & 63) << 12) | ((p[1] & 63) << 6) | (p[2] & 63), p += 3;
    else if (c >= 0xE0 && p[0] && p[1]) c = ((c & 15) << 12) | ((p[0] & 63) << 6) | (p[1] & 63), p += 2;
    else if (c >= 0xC0 && p[0]) c = ((c & 31) << 6) | (p[0] & 63), p += 1;
    *s = p;
    return c;
}
static char *utf8_put(char *d, UINT c)
{
    if (c < 0x80) *d++ = (char)c;
    else if (c < 0x800) *d++ = (char)(0xC0 | c >> 6), *d++ = (char)(0x80 | (c & 63));
    else *d++ = (char)(0xE0 | c >> 12), *d++ = (char)(0x80 | ((c >> 6) & 63)), *d++ = (char)(0x80 | (c & 63));
    return d;
}
BOOL OemToCharW(const char *src, unsigned short *dst)
{
    const unsigned char *s = (const unsigned char *)(src ? src : "");
    while (*s) {
        UINT c = ansi_byte(utf8_next(&s));
        *dst++ = (unsigned short)(c >= 0x80 && c < 0x100 ? cp437[c - 0x80] : c);
    }
    *dst = 0;
    return 1;
}
BOOL CharToOemA(const char *src, char *dst)
{
    const unsigned char *s = (const unsigned char *)(src ? src : "");
    char *d = dst;
    while (*s) {
        UINT c = utf8_next(&s), i;
        if (c >= 0x80) { for (i = 0; i < 128 && cp437[i] != c; i++); c = i < 128 ? ansi_char(0x80 + i) : '?'; }
        d = utf8_put(d, c);
    }
    *d = 0;
    return 1;
}

/* user32: rectangles compute; windows, messages and hooks answer as for an absent window */
BOOL SetRect(RECT *r, int l, int t, int rt, int b) { r->left = l; r->top = t; r->right = rt; r->bottom = b; return 1; }
BOOL InflateRect(RECT *r, int dx, int dy) { r->left -= dx; r->top -= dy; r->right += dx; r->bottom += dy; return 1; }
BOOL OffsetRect(RECT *r, int dx, int dy) { r->left += dx; r->top += dy; r->right += dx; r->bottom += dy; return 1; }
BOOL PtInRect(const RECT *r, POINT p) { return p.x >= r->left && p.x < r->right && p.y >= r->top && p.y < r->bottom; }
BOOL GetClientRect(void *wnd, RECT *r) { memset(r, 0, sizeof *r); return 0; }
BOOL GetWindowRect(void *wnd, RECT *r) { memset(r, 0, sizeof *r); return 0; }
BOOL GetUpdateRect(void *wnd, RECT *r, BOOL erase) { memset(r, 0, sizeof *r); return 0; }
BOOL GetCursorPos(POINT *p) { p->x = p->y = 0; return 1; }
BOOL SetCursorPos(int x, int y) { return 1; }
void *GetCursor(void) { return 0; }
void *SetCapture(void *wnd) { return 0; }
BOOL ReleaseCapture(void) { return 1; }
BOOL PeekMessage(void *msg, void *wnd, UINT min, UINT max, UINT remove) { return 0; }
BOOL TranslateMessage(const void *msg) { return 0; }
int DispatchMessage(const void *msg) { return 0; }
void *BeginPaint(void *wnd, void *ps) { memset(ps, 0, 64); return 0; }
BOOL EndPaint(void *wnd, const void *ps) { return 1; }
void *GetWindowDC(void *wnd) { return H; }
void *GetWindowLong(void *wnd, int index) { return 0; }
void *SetWindowLong(void *wnd, int index, void *value) { return 0; }
void *CallWindowProc(void *proc, void *wnd, UINT msg, void *wParam, void *lParam) { return 0; }
void *SetWindowsHookEx(int id, void *proc, void *mod, UINT thread) { return H; }
BOOL UnhookWindowsHookEx(void *hook) { return 1; }
void *CallNextHookEx(void *hook, int code, void *wParam, void *lParam) { return 0; }
BOOL IsWindow(void *wnd) { return 0; }
BOOL IsWindowEnabled(void *wnd) { return 0; }
BOOL IsIconic(void *wnd) { return 0; }
BOOL EnableWindow(void *wnd, BOOL enable) { return 0; }
BOOL MoveWindow(void *wnd, int x, int y, int w, int h, BOOL repaint) { return 0; }
BOOL SetWindowPos(void *wnd, void *after, int x, int y, int cx, int cy, UINT flags) { return 0; }
BOOL SetWindowText(void *wnd, const char *text) { return 0; }
BOOL UpdateWindow(void *wnd) { return 0; }
BOOL InvalidateRect(void *wnd, const RECT *r, BOOL erase) { return 0; }
BOOL ShowCaret(void *wnd) { return 0; }
BOOL HideCaret(void *wnd) { return 0; }
void *SetParent(void *wnd, void *parent) { return 0; }
BOOL SetForegroundWindow(void *wnd) { return 0; }
void *GetLastActivePopup(void *wnd) { return wnd; }
void *FindWindow(const char *cls, const char *title) { return 0; }
int GetScrollPos(void *wnd, int bar) { return 0; }
void *GetSystemMenu(void *wnd, BOOL revert) { return 0; }
BOOL EnableMenuItem(void *menu, UINT item, UINT flags) { return -1; }
int FillRect(void *dc, const RECT *r, void *brush) { return 1; }
int FrameRect(void *dc, const RECT *r, void *brush) { return 1; }
BOOL DrawEdge(void *dc, RECT *r, UINT edge, UINT flags) { return 1; }
BOOL DrawFocusRect(void *dc, const RECT *r) { return 1; }
BOOL DrawFrameControl(void *dc, RECT *r, UINT type, UINT state) { return 1; }
BOOL DrawIconEx(void *dc, int x, int y, void *icon, int w, int h, UINT step, void *brush, UINT flags) { return 1; }
BOOL DestroyIcon(void *icon) { return 1; }

/* gdi32: objects are stand-in handles, drawing does nothing; text is measured as DrawText does */
void *CreateSolidBrush(UINT color) { return H; }
void *CreatePatternBrush(void *bitmap) { return H; }
void *CreateBitmap(int w, int h, int planes, int bits, const void *data) { return H; }
void *CreateCompatibleDC(void *dc) { return H; }
void *GetStockObject(int index) { return H; }
void *SelectObject(void *dc, void *obj) { return H; }
BOOL DeleteObject(void *obj) { return 1; }
BOOL DeleteDC(void *dc) { return 1; }
int SaveDC(void *dc) { return 1; }
BOOL RestoreDC(void *dc, int saved) { return 1; }
UINT SetBkColor(void *dc, UINT color) { return 0xFFFFFF; }
UINT SetTextColor(void *dc, UINT color) { return 0; }
int SetBkMode(void *dc, int mode) { return 2; }
int SetMapMode(void *dc, int mode) { return 1; }
UINT SetTextAlign(void *dc, UINT flags) { return 0; }
UINT SetPixel(void *dc, int x, int y, UINT color) { return color; }
UINT GetNearestColor(void *dc, UINT color) { return color & 0xFFFFFF; }
static BOOL origin(POINT *p) { if (p) p->x = p->y = 0; return 1; }
BOOL GetViewportOrgEx(void *dc, POINT *p) { return origin(p); }
BOOL OffsetWindowOrgEx(void *dc, int x, int y, POINT *p) { return origin(p); }
BOOL SetViewportOrgEx(void *dc, int x, int y, POINT *p) { return origin(p); }
BOOL SetWindowOrgEx(void *dc, int x, int y, POINT *p) { return origin(p); }
BOOL SetViewportExtEx(void *dc, int x, int y, SIZE *s) { if (s) s->cx = s->cy = 1; return 1; }
BOOL SetWindowExtEx(void *dc, int x, int y, SIZE *s) { if (s) s->cx = s->cy = 1; return 1; }
int IntersectClipRect(void *dc, int l, int t, int r, int b) { return 2; } /* SIMPLEREGION */
int ExcludeClipRect(void *dc, int l, int t, int r, int b) { return 2; }
UINT GetBoundsRect(void *dc, RECT *r, UINT flags) { memset(r, 0, sizeof *r); return 2; } /* DCB_RESET */
BOOL BitBlt(void *d, int x, int y, int w, int h, void *s, int sx, int sy, UINT rop) { return 1; }
BOOL StretchBlt(void *d, int x, int y, int w, int h, void *s, int sx, int sy, int sw, int sh, UINT rop) { return 1; }
BOOL PlayEnhMetaFile(void *dc, void *mf, const RECT *r) { return 1; }
BOOL GetTextExtentPoint(void *dc, const char *s, int n, SIZE *sz) { sz->cx = n * 7; sz->cy = 16; return 1; }
BOOL GetTextMetrics(void *dc, int *tm) /* the eleven ints of TEXTMETRIC, for the 16-pixel font DrawText measures */
{
    static const int m[11] = {16, 13, 3, 3, 0, 7, 14, 400, 0, 96, 96};
    memcpy(tm, m, sizeof m);
    return 1;
}

/* msimg32 */
BOOL AlphaBlend(void *d, int x, int y, int w, int h, void *s, int sx, int sy, int sw, int sh, UINT blend) { return 1; }

/* shell32: no shell here; folders are the user's own (as Mono's Environment.GetFolderPath) */
BOOL SHGetSpecialFolderPath(void *wnd, char *buf, int csidl, BOOL create)
{
    const char *home = getenv("HOME"), *sub;
    switch (csidl & 0xFF) {
    case 0: case 0x10: sub = "/Desktop"; break;
    case 0x1a: sub = "/.config"; break;            /* CSIDL_APPDATA */
    case 0x1c: sub = "/.local/share"; break;       /* CSIDL_LOCAL_APPDATA */
    case 0x23: home = "/usr/share"; sub = ""; break; /* CSIDL_COMMON_APPDATA */
    default: sub = ""; break;                      /* CSIDL_PERSONAL and the rest */
    }
    snprintf(buf, 260, "%s%s", home ? home : "/tmp", sub);
    if (create) mkdir(buf, 0777);
    return access(buf, F_OK) == 0;
}
void *SHGetFileInfo(const char *path, UINT attrs, void *info, UINT size, UINT flags) { memset(info, 0, size); return 0; }
void *ShellExecute(void *wnd, const char *op, const char *file, const char *params, const char *dir, int show) { return (void *)31; } /* SE_ERR_NOASSOC */
/* ShellExecuteEx starts a program: lpFile, a .NET exe (under mono), with lpParameters split as a Windows program splits its
   command line, in lpDirectory; hProcess is its pid (as WaitForSingleObject takes it). Other files have no program here. */
typedef struct { UINT size, mask; void *wnd; const char *verb, *file, *params, *dir; int show; void *instApp, *idList;
    const char *cls; void *hkeyClass; UINT hotKey; void *icon, *process; } SHELLEXECUTEINFO;
static char **split_args(const char *s, int *argc) /* the MS C runtime's rules: quotes group, backslashes escape a quote */
{
    char **v = calloc(strlen(s) / 2 + 4, sizeof *v), *a = malloc(strlen(s) + 1), *o;
    int q = 0;
    while (*s) {
        while (*s == ' ' || *s == '\t') s++;
        if (!*s) break;
        for (o = a; *s && (q || (*s != ' ' && *s != '\t')); ) {
            size_t b = strspn(s, "\\");
            if (s[b] == '"') { memset(o, '\\', b / 2); o += b / 2; s += b; if (b % 2) *o++ = *s++; else { q = !q; s++; } }
            else if (b) { memset(o, '\\', b); o += b; s += b; }
            else *o++ = *s++;
        }
        *o = 0; v[(*argc)++ + 2] = strdup(a);
    }
    free(a);
    return v;
}
BOOL ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    char *file = path(info->file), *dir = path(info->dir), **argv;
    size_t n = strlen(file);
    int argc = 0, i, missing = access(file, R_OK) != 0;
    pid_t pid;
    if (missing || n < 4 || strcasecmp(file + n - 4, ".exe") != 0) {
        errno = missing ? 2 : 1155; /* ERROR_FILE_NOT_FOUND, ERROR_NO_ASSOCIATION */
        free(file); free(dir);
        return 0;
    }
    argv = split_args(info->params ? info->params : "", &argc);
    argv[0] = "mono"; argv[1] = file;
    if ((pid = fork()) == 0) { /* the program gets none of this process's open files, as on Windows */
        closefrom(3);
        if (*dir && chdir(dir) != 0) _exit(127);
        execvp("mono", argv);
        _exit(127);
    }
    for (i = 0; i < argc; i++) free(argv[i + 2]);
    free(argv); free(file); free(dir);
    if (pid < 0) { errno = 8; return 0; } /* ERROR_NOT_ENOUGH_MEMORY */
    info->instApp = (void *)33; /* > 32: started */
    info->process = (void *)(intptr_t)pid;
    return 1;
}
void *FindExecutable(const char *file, const char *dir, char *result) { result[0] = 0; return (void *)31; }
void *ExtractIcon(void *inst, const char *file, UINT index) { return 0; }
/* no folder dialog here: the folder "chosen" is $WIN32STUB_BROWSEFOLDER (what a test set), else the dialog is cancelled;
   the item list is that path, which SHGetPathFromIDList reads back */
void *SHBrowseForFolder(void *info) { const char *p = getenv("WIN32STUB_BROWSEFOLDER"); return p && *p ? strdup(p) : 0; }
BOOL SHGetPathFromIDListW(const char *pidl, unsigned short *buf)
{
    int i = 0;
    if (!pidl) { buf[0] = 0; return 0; }
    for (; pidl[i] && i < 259; i++) buf[i] = (unsigned char)pidl[i];
    buf[i] = 0;
    return 1;
}
int SHGetDesktopFolder(void **folder) { *folder = 0; return (int)0x80004001; } /* E_NOTIMPL */
int SHGetSpecialFolderLocation(void *wnd, int csidl, void **pidl) { *pidl = 0; return (int)0x80004001; }

/* advapi32: the Windows registry is not here (Microsoft.Win32.Registry is Mono's own) */
int RegOpenKeyEx(void *key, const char *sub, UINT opts, UINT access, void **result) { *result = 0; return 2; }
int RegQueryValueEx(void *key, const char *name, void *reserved, void *type, void *data, void *size) { return 2; }
int RegCloseKey(void *key) { return 0; }

/* ole32 */
int CoInitialize(void *reserved) { return 0; }
void CoUninitialize(void) { }
void CoTaskMemFree(void *p) { }
int CoCreateGuid(unsigned char *g) /* a random (version 4) GUID */
{
    FILE *f = fopen("/dev/urandom", "rb");
    size_t n = f ? fread(g, 1, 16, f) : 0;
    if (f) fclose(f);
    if (n != 16) return (int)0x80004005;
    g[7] = (g[7] & 0x0F) | 0x40; /* Data3's high byte (little-endian) */
    g[8] = (g[8] & 0x3F) | 0x80;
    return 0;
}

/* winspool: the one printer below */
BOOL OpenPrinter(const char *name, void **h, void *defaults) { *h = H; return 1; }
BOOL ClosePrinter(void *h) { return 1; }
int DocumentProperties(void *wnd, void *h, const char *name, void *out, void *in, UINT mode) { return -1; }
int DeviceCapabilities(const char *device, const char *port, unsigned short cap, void *out, void *mode) { return -1; }

/* WmfToPdf.dll (report PDF export, 040 PdfGeneratorUnit): one page per AddPage; the metafile's text is
   written as plain text lines (Helvetica, in the PDF's WinAnsi encoding), an attachment as a page naming it. The file is
   written on ClosePdfFile. */
static char *pdfName; static char **pdfPages; static int pdfCount, pdfPortrait[4096];

static void pdfAdd(char *text, int portrait)
{
    if (pdfCount >= 4096) { free(text); return; }
    pdfPages = realloc(pdfPages, (pdfCount + 1) * sizeof(char *));
    pdfPortrait[pdfCount] = portrait; pdfPages[pdfCount++] = text;
}

static void pdfFree(void)
{
    int i;
    for (i = 0; i < pdfCount; i++) free(pdfPages[i]);
    free(pdfPages); free(pdfName); pdfPages = NULL; pdfName = NULL; pdfCount = 0;
}

void NewPdfFile(const char *fileName, BOOL autoLaunch) { (void)autoLaunch; pdfFree(); pdfName = path(fileName); }
BOOL IsPdfDocumentAssigned(void) { return pdfName != NULL; }
BOOL IsPdfDocumentPrinting(void) { return pdfName != NULL; } /* an open document takes the pages of every report printed into it */
int GetCurrentPdfPageIndex(void) { return pdfCount; }
void AbortPdf(void) { pdfFree(); }
void SetAttachmentOptions(BOOL c, BOOL e, BOOL b, const char *p1, const char *p2, const char *p3, const char *country)
{ (void)c; (void)e; (void)b; (void)p1; (void)p2; (void)p3; (void)country; }

void AddPage(const char *wmfFile, BOOL portrait, const char *outline)
{   /* the metafile's records (the VCL stand-in's TMetafile saves the text drawn on its canvas as UTF-8 lines) are the page's lines */
    char *p = path(wmfFile), *t = calloc(1, 1), buf[4096];
    size_t n, len = 0;
    FILE *f = fopen(p, "rb");
    (void)outline; free(p);
    while (f && (n = fread(buf, 1, sizeof buf, f)) > 0) { t = realloc(t, len + n + 1); memcpy(t + len, buf, n); len += n; t[len] = 0; }
    if (f) fclose(f);
    pdfAdd(t, portrait);
}

void AddAttachment(const char *caption, const char *filePath, const char *mimeType, BOOL isLink, const char *url, const char *outline)
{
    char *t = malloc(strlen(caption) + strlen(filePath) + strlen(mimeType) + (isLink && url ? strlen(url) : 0) + 8);
    (void)outline;
    sprintf(t, "%s\n%s\n%s\n%s", caption, filePath, mimeType, isLink && url ? url : "");
    pdfAdd(t, 1);
}

static const unsigned short winAnsi[32] = { /* WinAnsiEncoding's 0x80-0x9F; the rest of its upper half is Latin-1 */
    0x20AC,0,0x201A,0x192,0x201E,0x2026,0x2020,0x2021,0x2C6,0x2030,0x160,0x2039,0x152,0,0x17D,0,
    0,0x2018,0x2019,0x201C,0x201D,0x2022,0x2013,0x2014,0x2DC,0x2122,0x161,0x203A,0x153,0,0x17E,0x178};
static char winAnsiChar(UINT c)
{
    int i;
    if (c < 0x80 || (c >= 0xA0 && c < 0x100)) return (char)c;
    for (i = 0; i < 32; i++) if (winAnsi[i] && winAnsi[i] == c) return (char)(0x80 + i);
    return '?';
}

/* the pages' text (UTF-8 lines) as a PDF: one page each, the letters in WinAnsi */
static void pdfWrite(const char *name, char **pdfPages, const int *pdfPortrait, int pdfCount)
{
    FILE *f; long *off; int i, n, objs;
    if (!name || !(f = fopen(name, "wb"))) return;
    objs = 3 + 2 * pdfCount; off = calloc(objs + 1, sizeof(long));
    fputs("%PDF-1.4\n", f);
    off[1] = ftell(f); fputs("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n", f);
    off[2] = ftell(f); fputs("2 0 obj << /Type /Pages /Kids [", f);
    for (i = 0; i < pdfCount; i++) fprintf(f, " %d 0 R", 4 + 2 * i);
    fprintf(f, " ] /Count %d >> endobj\n", pdfCount);
    off[3] = ftell(f); fputs("3 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >> endobj\n", f);
    for (i = 0; i < pdfCount; i++) {
        const unsigned char *s = (const unsigned char *)pdfPages[i], *q; size_t cap = 64, k = 0; char *body;
        int w = pdfPortrait[i] ? 595 : 842, h = pdfPortrait[i] ? 842 : 595;
        for (q = s; *q; q++) cap += *q == '\n' ? 9 : *q == '(' || *q == ')' || *q == '\\' ? 2 : 1; /* as written below */
        body = malloc(cap);
        k += sprintf(body, "BT /F1 10 Tf 12 TL 40 %d Td\n(", h - 50);
        for (q = s; *q; ) {
            UINT c = utf8_next(&q);
            if (c == '\n') { k += sprintf(body + k, ") Tj T*\n("); continue; }
            if (c == '(' || c == ')' || c == '\\') body[k++] = '\\';
            body[k++] = winAnsiChar(c);
        }
        k += sprintf(body + k, ") Tj ET\n");
        off[4 + 2 * i] = ftell(f);
        fprintf(f, "%d 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 %d %d] /Resources << /Font << /F1 3 0 R >> >> /Contents %d 0 R >> endobj\n", 4 + 2 * i, w, h, 5 + 2 * i);
        off[5 + 2 * i] = ftell(f);
        fprintf(f, "%d 0 obj << /Length %lu >> stream\n", 5 + 2 * i, (unsigned long)k);
        fwrite(body, 1, k, f); fputs("endstream endobj\n", f); free(body);
    }
    n = ftell(f);
    fprintf(f, "xref\n0 %d\n0000000000 65535 f \n", objs + 1);
    for (i = 1; i <= objs; i++) fprintf(f, "%010ld 00000 n \n", off[i]);
    fprintf(f, "trailer << /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n", objs + 1, n);
    fclose(f); free(off);
}

void ClosePdfFile(void) { pdfWrite(pdfName, pdfPages, pdfPortrait, pdfCount); pdfFree(); }

/* The printer (gdi32 device context of 040's TPrinterDevice): one A4 printer at 300 dpi. Its device context takes the
   printed pages: the text drawn on a page (TextOut, which the VCL stand-in's canvas sends to its device context) is
   the page's lines; EndDoc writes the document as a PDF named after it in the folder WIN32STUB_PRINTDIR (else the
   temp folder); AbortDoc drops it. Other device contexts draw nothing. */
static char printer; static char *prnName, **prnPages; static int prnCount, prnPortrait[4096];
#define PRN ((void *)&printer)
static int printerCaps(void *dc, int index)
{
    switch (dc != PRN ? -2 : index) {
    case -1: return 1;
    case 4: return 200; case 6: return 287;        /* HORZSIZE, VERTSIZE (mm) */
    case 8: return 2362; case 10: return 3390;     /* HORZRES, VERTRES: the printable area */
    case 88: case 90: return 300;                  /* LOGPIXELSX/Y */
    case 110: return 2480; case 111: return 3508;  /* PHYSICALWIDTH/HEIGHT: A4 */
    case 112: case 113: return 59;                 /* PHYSICALOFFSETX/Y: 5 mm */
    default: return 0;
    }
}
static void prnFree(void)
{
    int i;
    for (i = 0; i < prnCount; i++) free(prnPages[i]);
    free(prnPages); free(prnName); prnPages = NULL; prnName = NULL; prnCount = 0;
}
void *CreateDC(const void *driver, const void *device, const void *port, const void *mode) { return PRN; }
void *CreateIC(const void *driver, const void *device, const void *port, const void *mode) { return PRN; }
typedef struct { int size; const char *docName, *output, *datatype; UINT type; } DOCINFO;
int StartDoc(void *dc, const DOCINFO *info)
{
    const char *dir = getenv("WIN32STUB_PRINTDIR"), *doc = info && info->docName && *info->docName ? info->docName : "Document";
    char *c;
    if (dc != PRN) return -1;
    prnFree();
    if (!dir || !*dir) dir = getenv("TMPDIR");
    if (!dir || !*dir) dir = "/tmp";
    prnName = malloc(strlen(dir) + strlen(doc) + 8);
    sprintf(prnName, "%s/", dir);
    for (c = prnName + strlen(prnName); *doc; doc++) *c++ = *doc == '/' || *doc == '\\' ? '_' : *doc;
    strcpy(c, ".pdf");
    return 1;
}
int StartPage(void *dc)
{
    if (dc != PRN || !prnName || prnCount >= 4096) return -1;
    prnPages = realloc(prnPages, (prnCount + 1) * sizeof(char *));
    prnPortrait[prnCount] = 1; prnPages[prnCount++] = calloc(1, 1);
    return 1;
}
BOOL TextOut(void *dc, int x, int y, const char *s, int n)
{
    char *p;
    if (dc != PRN || !prnCount || !s) return 1;
    p = prnPages[prnCount - 1];
    p = realloc(p, strlen(p) + strlen(s) + 2);
    strcat(strcat(p, s), "\n");
    prnPages[prnCount - 1] = p;
    return 1;
}
int EndPage(void *dc) { return dc == PRN && prnName ? 1 : -1; }
int EndDoc(void *dc)
{
    if (dc != PRN || !prnName) return -1;
    pdfWrite(prnName, prnPages, prnPortrait, prnCount); prnFree();
    return 1;
}
int AbortDoc(void *dc) { if (dc != PRN) return -1; prnFree(); return 1; }
