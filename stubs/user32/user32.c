/*
 * Stand-in for the few Windows user32 calls that Components makes and that Mono's own user32
 * answer lacks, built as libuser32.so next to Components.dll (Mono looks there first).
 * Windows handles are Mono's X11 window ids here; the drawing goes through libgdiplus.
 *   GetWindowDC / ReleaseDC : a libgdiplus graphics on the window (MDateTimePicker's border).
 *   ReleaseCapture / SendMessage(WM_NCLBUTTONDOWN, HTCAPTION) : drag a form by its surface.
 */
#include <X11/Xlib.h>
#include <dlfcn.h>
#include <stdint.h>
#include <unistd.h>

#define WM_NCLBUTTONDOWN 0xA1
#define HTCAPTION 2

typedef int (*create_fn)(Drawable, Display *, void **);
typedef int (*delete_fn)(void *);

static Display *display;

static Display *get_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static void *gdiplus(const char *name)
{
    static void *lib;
    if (!lib)
        lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!lib)
        lib = dlopen("libgdiplus.so", RTLD_LAZY);
    return lib ? dlsym(lib, name) : NULL;
}

void *GetWindowDC(void *hwnd)
{
    create_fn create = (create_fn)gdiplus("GdipCreateFromXDrawable_linux");
    void *graphics = NULL;
    if (!create || !get_display() || !hwnd)
        return NULL;
    if (create((Drawable)(uintptr_t)hwnd, display, &graphics) != 0)
        return NULL;
    return graphics;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    delete_fn destroy = (delete_fn)gdiplus("GdipDeleteGraphics");
    if (!hdc || !destroy)
        return 0;
    destroy(hdc);
    XFlush(display);
    return 1;
}

int ReleaseCapture(void)
{
    if (!get_display())
        return 0;
    XUngrabPointer(display, CurrentTime);
    XFlush(display);
    return 1;
}

/* The window's ancestor that is a child of the root: the form's own top-level window. */
static Window top_level(Window w)
{
    Window root, parent, *children;
    unsigned int count;
    while (XQueryTree(display, w, &root, &parent, &children, &count)) {
        if (children)
            XFree(children);
        if (parent == root || parent == 0)
            return w;
        w = parent;
    }
    return w;
}

/* Only a caption press is handled: the window follows the pointer until the left button is up. */
intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    Window top, root, child;
    XWindowAttributes attributes;
    int start_x, start_y, x, y, win_x, win_y;
    unsigned int mask;

    if (msg != WM_NCLBUTTONDOWN || wparam != HTCAPTION || !get_display() || !hwnd)
        return 0;
    top = top_level((Window)(uintptr_t)hwnd);
    if (!XGetWindowAttributes(display, top, &attributes))
        return 0;
    if (!XQueryPointer(display, top, &root, &child, &start_x, &start_y, &win_x, &win_y, &mask))
        return 0;
    while (mask & Button1Mask) {
        usleep(10000);
        if (!XQueryPointer(display, top, &root, &child, &x, &y, &win_x, &win_y, &mask))
            break;
        XMoveWindow(display, top, attributes.x + x - start_x, attributes.y + y - start_y);
        XFlush(display);
    }
    return 0;
}
