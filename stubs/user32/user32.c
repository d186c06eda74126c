/*
 * Stand-in for the Windows API library user32.dll, which does not exist off Windows.
 * It holds only the entry points that WinAPI.cs calls, done the X11 way, and is built
 * as libuser32.so next to CustomToolStripRendererControls.dll, where Mono looks for
 * "user32.dll". Not built or used on Windows.
 */
#include <stdint.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>

typedef struct
{
    int x;
    int y;
} POINTAPI;

typedef struct WindowLong
{
    void *hwnd;
    int index;
    int value;
    struct WindowLong *next;
} WindowLong;

/* libgdiplus: a Graphics that draws on an X drawable */
extern int GdipCreateFromXDrawable_linux(Drawable d, Display *dpy, void **graphics);
extern int GdipDeleteGraphics(void *graphics);

static Display *display;
static WindowLong *windowLongs;

/* Our own synchronous connection, so that what is drawn reaches the screen at once. */
static Display *OpenDisplay(void)
{
    if (display == NULL)
    {
        display = XOpenDisplay(NULL);
        if (display != NULL)
            XSynchronize(display, True);
    }
    return display;
}

static WindowLong *FindWindowLong(void *hwnd, int index)
{
    WindowLong *wl;
    for (wl = windowLongs; wl != NULL; wl = wl->next)
    {
        if (wl->hwnd == hwnd && wl->index == index)
            return wl;
    }
    wl = calloc(1, sizeof(WindowLong));
    wl->hwnd = hwnd;
    wl->index = index;
    wl->next = windowLongs;
    windowLongs = wl;
    return wl;
}

/* The pointer's position in screen coordinates. */
int GetCursorPos(POINTAPI *lpPoint)
{
    Display *d = OpenDisplay();
    Window root, child;
    int rootX, rootY, winX, winY;
    unsigned int mask;

    if (d == NULL || !XQueryPointer(d, DefaultRootWindow(d), &root, &child, &rootX, &rootY, &winX, &winY, &mask))
        return 0;
    lpPoint->x = rootX;
    lpPoint->y = rootY;
    return 1;
}

/* A device context for the whole window: the libgdiplus graphics that Graphics.FromHdc takes. */
void *GetWindowDC(void *hwnd)
{
    Display *d = OpenDisplay();
    void *graphics = NULL;

    if (d == NULL || GdipCreateFromXDrawable_linux((Drawable)(uintptr_t)hwnd, d, &graphics) != 0)
        return NULL;
    return graphics;
}

/* Frees the graphics that GetWindowDC handed out: 1 when it is released. */
intptr_t ReleaseDC(void *hwnd, void *hdc)
{
    return hdc != NULL && GdipDeleteGraphics(hdc) == 0;
}

int GetWindowLongA(void *hwnd, int nIndex)
{
    return FindWindowLong(hwnd, nIndex)->value;
}

int SetWindowLongA(void *hwnd, int nIndex, int dwNewLong)
{
    WindowLong *wl = FindWindowLong(hwnd, nIndex);
    int previous = wl->value;
    wl->value = dwNewLong;
    return previous;
}

/* With LWA_ALPHA (2), the alpha becomes the window's _NET_WM_WINDOW_OPACITY (0..0xFFFFFFFF). */
int SetLayeredWindowAttributes(void *hwnd, int crKey, int bAlpha, int dwFlags)
{
    Display *d = OpenDisplay();
    unsigned long opacity;

    if (d == NULL)
        return 0;
    if (dwFlags & 2)
    {
        opacity = (unsigned long)(bAlpha & 0xFF) * 0xFFFFFFFFUL / 255;
        XChangeProperty(d, (Window)(uintptr_t)hwnd, XInternAtom(d, "_NET_WM_WINDOW_OPACITY", False),
                        XA_CARDINAL, 32, PropModeReplace, (unsigned char *)&opacity, 1);
    }
    return 1;
}

/* Only WM_PRINTCLIENT with no DC is sent: there is nothing to print into. */
int SendMessageA(void *hwnd, int wMsg, int wParam, int lParam)
{
    return 0;
}
