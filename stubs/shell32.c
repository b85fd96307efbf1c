/* Stands in for shell32.dll (SHGetSpecialFolderLocation, SHGetPathFromIDList, SHGetFileInfo) and
   ole32.dll (CoTaskMemFree) under Mono on Linux (mapped in App.config), for src/FolderTree.cs.
   Special folders come from $HOME and the file system; icons are libgdiplus bitmaps, which is
   what an HICON is to Mono's Icon.FromHandle. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define SHGFI_ICON 0x100
#define SHGFI_DISPLAYNAME 0x200
#define SHGFI_TYPENAME 0x400
#define SHGFI_SYSICONINDEX 0x4000
#define SHGFI_PIDL 0x8
#define SHGFI_USEFILEATTRIBUTES 0x10
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define E_FAIL ((int)0x80004005)
#define MAX_PATH 260
/* A PIDL here is a constant the size of a pointer, not a pointer to memory. */
#define PIDL_BASE 0x7E570000

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned dwAttributes;
    char szDisplayName[MAX_PATH];
    char szTypeName[80];
} SHFILEINFOA;

int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bitmap);
int GdiplusStartup(uintptr_t *token, const void *input, void *output);

static char home[MAX_PATH], desktop[MAX_PATH];

/* Path and display name of a special folder (CSIDL), or 0 for one this machine lacks. */
static const char *special(int csidl, const char **name)
{
    struct stat st;
    const char *h = getenv("HOME");

    strncpy(home, h && *h ? h : "/", MAX_PATH - 12);
    home[MAX_PATH - 12] = 0;
    strcpy(desktop, home);
    strcat(desktop, "/Desktop");
    switch (csidl) {
    case 0x00: case 0x10: /* Desktop, desktop directory */
        *name = "Desktop";
        return stat(desktop, &st) == 0 && S_ISDIR(st.st_mode) ? desktop : home;
    case 0x05: *name = "Home"; return home;     /* Personal (My Documents) */
    case 0x11: *name = "Computer"; return "/";  /* Drives (My Computer) */
    default: return 0;                          /* Network and the rest: none here */
    }
}

int SHGetSpecialFolderLocation(void *hwnd, int csidl, uintptr_t *ppidl)
{
    const char *name;

    *ppidl = 0;
    if (!special(csidl, &name))
        return E_FAIL;
    *ppidl = PIDL_BASE + csidl;
    return 0;
}

static const char *pidl_path(uintptr_t pidl, const char **name)
{
    return pidl >= PIDL_BASE && pidl < PIDL_BASE + 0x100 ? special(pidl - PIDL_BASE, name) : 0;
}

int SHGetPathFromIDList(void *pidl, char *path)
{
    const char *name, *p = pidl_path((uintptr_t)pidl, &name);

    if (!p || strlen(p) >= MAX_PATH)
        return 0;
    strcpy(path, p);
    return 1;
}

/* ole32: the PIDLs above are constants, so there is nothing to free. */
void CoTaskMemFree(void *p)
{
    (void)p;
}

/* 16x16 ARGB icons: 0 a folder, 1 blank; a new bitmap each call, which DestroyIcon (user32.c)
   frees. Mono's Icon.FromHandle copies the bitmap. */
static void *icon(int i)
{
    static uint32_t px[2][256];
    static int made;
    void *bmp;
    int x, y;

    if (!made) {
        struct { unsigned version; void *debug; int no_thread, no_codecs; } in = {1, 0, 0, 0};
        uintptr_t token;
        GdiplusStartup(&token, &in, 0); /* does nothing once System.Drawing has started GDI+ */
        for (y = 0; y < 16; y++)
            for (x = 0; x < 16; x++)
                if ((y >= 2 && y <= 3 && x >= 1 && x <= 6) || (y >= 4 && y <= 13 && x >= 1 && x <= 14))
                    px[0][y * 16 + x] = (y == 2 || y == 13 || x == 1 || x == 14 || (y == 4 && x > 6))
                                        ? 0xFFA07818 : 0xFFF0C850;
        made = 1;
    }
    if (GdipCreateBitmapFromScan0(16, 16, 64, 0x26200A /* 32bppARGB */, px[i], &bmp) != 0)
        bmp = 0;
    return bmp;
}

/* The path overload and the PIDL overload (SHGFI_PIDL: path is the PIDL). */
uintptr_t SHGetFileInfo(const char *path, unsigned attrs, SHFILEINFOA *sfi, unsigned cb, unsigned flags)
{
    char buf[4096], *p;
    const char *name = 0;
    struct stat st;
    int dir;

    if (flags & SHGFI_PIDL) {
        if (!(path = pidl_path((uintptr_t)path, &name)))
            return 0;
    } else if (!path) {
        return 0;
    }
    strncpy(buf, path, sizeof buf - 1);
    buf[sizeof buf - 1] = 0;
    for (p = buf; *p; p++)
        if (*p == '\\') *p = '/';
    while (p > buf + 1 && p[-1] == '/')
        *--p = 0;
    if (flags & SHGFI_USEFILEATTRIBUTES)
        dir = (attrs & FILE_ATTRIBUTE_DIRECTORY) != 0;
    else if (stat(buf, &st) == 0)
        dir = S_ISDIR(st.st_mode);
    else
        return 0;
    if (sfi) {
        memset(sfi, 0, sizeof *sfi);
        if (!name)
            name = (p = strrchr(buf, '/')) && p[1] ? p + 1 : buf;
        if (flags & SHGFI_DISPLAYNAME) /* a file name is at most 255 bytes */
            strncpy(sfi->szDisplayName, name, MAX_PATH - 1);
        if (flags & SHGFI_TYPENAME)
            strcpy(sfi->szTypeName, dir ? "File folder" : "File");
        if (flags & (SHGFI_ICON | SHGFI_SYSICONINDEX))
            sfi->iIcon = dir ? 0 : 1;
        if (flags & SHGFI_ICON)
            sfi->hIcon = icon(sfi->iIcon);
    }
    return 1;
}
