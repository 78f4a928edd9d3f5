/* Stand-in for the Win32 DLLs (kernel32, user32, gdi32) that the parts call through DllImport:
   only the called functions, each with the declaration's signature (strings as Mono passes CharSet.Ansi/
   Auto ones: UTF-8). Files, time and sizes do the real work; windows, drawing and messages are plain.
   Built by stubs/win32/win32.targets; mapped to the DLL names by <assembly>.dll.config (dllmap). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sys/syscall.h>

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
int GetDeviceCaps(void *dc, int index)
{
    switch (index) {
    case 8: return 1024;  /* HORZRES */
    case 10: return 768;  /* VERTRES */
    case 12: return 32;   /* BITSPIXEL */
    case 14: return 1;    /* PLANES */
    case 88: case 90: return 96; /* LOGPIXELSX/Y */
    default: return 0;
    }
}
