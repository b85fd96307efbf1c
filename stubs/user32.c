/* Stands in for user32.dll under Mono on X11 (mapped in App.config): GetKeyState, read from the
   X server's keyboard state, DrawFocusRect, drawn by inversion through the cairo context of
   the libgdiplus Graphics whose HDC the caller passes, and DestroyIcon, which frees the libgdiplus
   bitmap that an icon of stubs/shell32.c is. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <cairo.h>
#include <cairo-xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

/* Windows virtual-key codes that are not letters, digits, F-keys or numpad digits. */
static const struct { int vk; KeySym a, b; } keys[] = {
    {0x08, XK_BackSpace}, {0x09, XK_Tab}, {0x0D, XK_Return, XK_KP_Enter},
    {0x10, XK_Shift_L, XK_Shift_R}, {0x11, XK_Control_L, XK_Control_R}, {0x12, XK_Alt_L, XK_Alt_R},
    {0x13, XK_Pause}, {0x14, XK_Caps_Lock}, {0x1B, XK_Escape}, {0x20, XK_space},
    {0x21, XK_Prior}, {0x22, XK_Next}, {0x23, XK_End}, {0x24, XK_Home}, {0x25, XK_Left},
    {0x26, XK_Up}, {0x27, XK_Right}, {0x28, XK_Down}, {0x2D, XK_Insert}, {0x2E, XK_Delete},
    {0x5B, XK_Super_L}, {0x5C, XK_Super_R}, {0x6A, XK_KP_Multiply}, {0x6B, XK_KP_Add},
    {0x6D, XK_KP_Subtract}, {0x6E, XK_KP_Decimal}, {0x6F, XK_KP_Divide}, {0x90, XK_Num_Lock},
    {0x91, XK_Scroll_Lock}, {0xA0, XK_Shift_L}, {0xA1, XK_Shift_R}, {0xA2, XK_Control_L},
    {0xA3, XK_Control_R}, {0xA4, XK_Alt_L}, {0xA5, XK_Alt_R},
};

static Display *dpy;

static int keysym_down(const char map[32], KeySym ks)
{
    KeyCode kc = ks == NoSymbol ? 0 : XKeysymToKeycode(dpy, ks);
    return kc && (map[kc >> 3] >> (kc & 7) & 1);
}

/* High-order bit set (0xFF80, as Windows returns) while the key is down; toggle bits are not kept. */
short GetKeyState(int vk)
{
    char map[32];
    KeySym a = NoSymbol, b = NoSymbol;
    unsigned i;

    XEvent ev;

    if (!dpy && !(dpy = XOpenDisplay(NULL)))
        return 0;
    while (XPending(dpy)) { /* keep Xlib's keycode table current after keymap changes */
        XNextEvent(dpy, &ev);
        if (ev.type == MappingNotify)
            XRefreshKeyboardMapping(&ev.xmapping);
    }
    if (vk == 0x01 || vk == 0x02 || vk == 0x04) { /* mouse buttons: left, right, middle */
        Window w; int n; unsigned mask;
        XQueryPointer(dpy, DefaultRootWindow(dpy), &w, &w, &n, &n, &n, &n, &mask);
        return mask & (vk == 1 ? Button1Mask : vk == 2 ? Button3Mask : Button2Mask) ? (short)0xFF80 : 0;
    }
    if (vk >= 'A' && vk <= 'Z') a = XK_a + (vk - 'A');
    else if (vk >= '0' && vk <= '9') a = XK_0 + (vk - '0');
    else if (vk >= 0x60 && vk <= 0x69) a = XK_KP_0 + (vk - 0x60);
    else if (vk >= 0x70 && vk <= 0x87) a = XK_F1 + (vk - 0x70);
    else
        for (i = 0; i < sizeof keys / sizeof keys[0]; i++)
            if (keys[i].vk == vk) { a = keys[i].a; b = keys[i].b; break; }
    if (a == NoSymbol)
        return 0;
    XQueryKeymap(dpy, map);
    return keysym_down(map, a) || keysym_down(map, b) ? (short)0xFF80 : 0;
}

/* Under Mono, Graphics.GetHdc returns libgdiplus's GdipGetDC result, which is the GpGraphics
   itself; in libgdiplus 6.x that struct starts with the backend (0 = cairo) and its cairo_t. */
typedef struct { int backend; cairo_t *ct; } GpGraphicsHead;

#define DOT(x, y) if ((((x) + (y)) & 1) == 0) cairo_rectangle(cr, x, y, 1, 1)

/* Inverts every other pixel of the rectangle's 1-pixel border (right and bottom exclusive), so a
   second call with the same rectangle restores the pixels. */
void DrawFocusRect(void *hdc, const RECT *r)
{
    GpGraphicsHead *g = hdc;
    cairo_t *cr;
    cairo_surface_t *s;
    int x, y;

    if (!g || !r || r->right <= r->left || r->bottom <= r->top || g->backend != 0 || !(cr = g->ct)
        || cairo_status(cr) != CAIRO_STATUS_SUCCESS)
        return;
    cairo_save(cr);
    cairo_identity_matrix(cr);
    cairo_new_path(cr);
    for (x = r->left; x < r->right; x++) {
        DOT(x, r->top);
        if (r->bottom - 1 > r->top) DOT(x, r->bottom - 1);
    }
    for (y = r->top + 1; y < r->bottom - 1; y++) {
        DOT(r->left, y);
        if (r->right - 1 > r->left) DOT(r->right - 1, y);
    }
    cairo_set_antialias(cr, CAIRO_ANTIALIAS_NONE);
    cairo_set_operator(cr, CAIRO_OPERATOR_DIFFERENCE);
    cairo_set_source_rgb(cr, 1, 1, 1);
    cairo_fill(cr);
    cairo_restore(cr);
    s = cairo_get_target(cr);
    cairo_surface_flush(s);
    if (cairo_surface_get_type(s) == CAIRO_SURFACE_TYPE_XLIB)
        XFlush(cairo_xlib_surface_get_display(s));
}

int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return icon && GdipDisposeImage(icon) == 0;
}
