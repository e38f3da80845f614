/*
 * Stand-in for the user32.dll calls the code makes through DllImport, done on the X display that
 * Mono's WinForms draws on (libX11/libXtst loaded at first use; without a display they do nothing):
 * ReleaseCapture/SendMessage(WM_NCLBUTTONDOWN, HTCAPTION) (044 FrmDownView drags its window) and
 * SetCursorPos/mouse_event (041 ControlUtil simulates clicks), RegisterHotKey/UnregisterHotKey
 * (036 in hidden mode).
 */
#include <dlfcn.h>
#include <stddef.h>
#include <string.h>

typedef unsigned long XID;
typedef struct {
    int type; unsigned long serial; int send_event; void *display; XID window; XID message_type;
    int format; long l[5];
} XClientMessage;

static void *dpy;
static XID (*pDefaultRootWindow)(void *);
static int (*pXWarpPointer)(void *, XID, XID, int, int, unsigned, unsigned, int, int);
static int (*pXFlush)(void *);
static int (*pXUngrabPointer)(void *, unsigned long);
static int (*pXQueryPointer)(void *, XID, XID *, XID *, int *, int *, int *, int *, unsigned *);
static int (*pXQueryTree)(void *, XID, XID *, XID *, XID **, unsigned *);
static int (*pXFree)(void *);
static XID (*pXInternAtom)(void *, const char *, int);
static int (*pXSendEvent)(void *, XID, int, long, void *);
static int (*pXTestFakeButtonEvent)(void *, unsigned, int, unsigned long);

static int display(void)
{
    static int tried;
    void *x11, *xtst;
    if (tried) return dpy != NULL;
    tried = 1;
    if (!(x11 = dlopen("libX11.so.6", RTLD_NOW))) return 0;
    void *(*open)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
    pDefaultRootWindow = (XID (*)(void *))dlsym(x11, "XDefaultRootWindow");
    *(void **)&pXWarpPointer = dlsym(x11, "XWarpPointer");
    *(void **)&pXFlush = dlsym(x11, "XFlush");
    *(void **)&pXUngrabPointer = dlsym(x11, "XUngrabPointer");
    *(void **)&pXQueryPointer = dlsym(x11, "XQueryPointer");
    *(void **)&pXQueryTree = dlsym(x11, "XQueryTree");
    *(void **)&pXFree = dlsym(x11, "XFree");
    *(void **)&pXInternAtom = dlsym(x11, "XInternAtom");
    *(void **)&pXSendEvent = dlsym(x11, "XSendEvent");
    if ((xtst = dlopen("libXtst.so.6", RTLD_NOW))) *(void **)&pXTestFakeButtonEvent = dlsym(xtst, "XTestFakeButtonEvent");
    dpy = open ? open(NULL) : NULL;
    return dpy != NULL;
}

int ReleaseCapture(void)
{
    if (!display()) return 0;
    pXUngrabPointer(dpy, 0);
    pXFlush(dpy);
    return 1;
}

#define WM_NCLBUTTONDOWN 0xA1
#define HTCAPTION 2

/* Only the caption drag is answered: the window manager is asked to move the top-level window
   that holds hwnd (_NET_WM_MOVERESIZE) from the pointer's place. */
int SendMessage(XID hwnd, int msg, int wparam, int lparam)
{
    XID root, parent, *children, top = hwnd, child;
    unsigned n, mask;
    int rx, ry, wx, wy;
    XClientMessage ev;
    (void)lparam;
    if (msg != WM_NCLBUTTONDOWN || wparam != HTCAPTION || !display()) return 0;
    root = pDefaultRootWindow(dpy);
    while (pXQueryTree(dpy, top, &root, &parent, &children, &n)) {
        if (children) pXFree(children);
        if (parent == root || !parent) break;
        top = parent;
    }
    pXQueryPointer(dpy, root, &root, &child, &rx, &ry, &wx, &wy, &mask);
    memset(&ev, 0, sizeof ev);
    ev.type = 33; /* ClientMessage */
    ev.window = top;
    ev.message_type = pXInternAtom(dpy, "_NET_WM_MOVERESIZE", 0);
    ev.format = 32;
    ev.l[0] = rx; ev.l[1] = ry; ev.l[2] = 8 /* move */; ev.l[3] = 1 /* left button */; ev.l[4] = 1;
    pXUngrabPointer(dpy, 0);
    pXSendEvent(dpy, root, 0, (1L << 19) | (1L << 20), &ev);
    pXFlush(dpy);
    return 1;
}

int SetCursorPos(int x, int y)
{
    if (!display()) return 0;
    pXWarpPointer(dpy, 0, pDefaultRootWindow(dpy), 0, 0, 0, 0, x, y);
    pXFlush(dpy);
    return 1;
}

#define MOUSEEVENTF_LEFTDOWN 0x02
#define MOUSEEVENTF_LEFTUP 0x04

int mouse_event(int flags, int dx, int dy, int data, int extra)
{
    (void)dx; (void)dy; (void)data; (void)extra;
    if (!display() || !pXTestFakeButtonEvent) return 0;
    if (flags & MOUSEEVENTF_LEFTDOWN) pXTestFakeButtonEvent(dpy, 1, 1, 0);
    if (flags & MOUSEEVENTF_LEFTUP) pXTestFakeButtonEvent(dpy, 1, 0, 0);
    pXFlush(dpy);
    return 0;
}

/* A hot key would reach the window as WM_HOTKEY, which no X event brings into Mono's message queue:
   registering fails (FALSE), as it does on Windows for a hot key that cannot be had, and so there
   is none to unregister. 036 goes on without the result either way. */
int RegisterHotKey(XID hwnd, int id, unsigned modifiers, unsigned key)
{
    (void)hwnd; (void)id; (void)modifiers; (void)key;
    return 0;
}

int UnregisterHotKey(XID hwnd, int id)
{
    (void)hwnd; (void)id;
    return 0;
}
