/*
 * Stand-in for Windows' user32, for running ClientServices under Mono on X11 (Xvfb).
 * A window handle is an X11 window id, as Mono's WinForms hands it out. Each call walks from the
 * handle up to the first window that carries the property it needs (the top-level window):
 * GetWindowThreadProcessId reads _NET_WM_PID, or else asks the X server (X-Resource extension)
 * which process owns the window; GetClassName reads WM_CLASS, GetWindowText reads _NET_WM_NAME or
 * WM_NAME. An unknown handle, or a window without the property, gives 0.
 * Built by the ClientServices project: gcc -shared -fPIC user32.c -lX11 -lXRes -o libuser32.so
 */
#include <X11/Xlib.h>
#include <X11/extensions/XRes.h>
#include <string.h>

static Display *display;
static int failed;

static int on_error(Display *d, XErrorEvent *e)
{
    (void)d; (void)e;
    failed = 1;
    return 0;
}

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

/* Reads the named property of the first window from hwnd upwards that has it; returns 0 when
   none does, or when there is no display or handle. */
static unsigned long read_property(int hwnd, const char *name, unsigned char **data)
{
    Display *d = open_display();
    Window w = (Window)hwnd;
    unsigned long count = 0;
    *data = NULL;
    if (!d || !w)
        return 0;
    Atom property = XInternAtom(d, name, False);
    XErrorHandler previous = XSetErrorHandler(on_error);
    failed = 0;
    while (w && !count) {
        Atom type;
        int format;
        unsigned long after;
        *data = NULL;
        int status = XGetWindowProperty(d, w, property, 0, 4096, False, AnyPropertyType, &type,
                                        &format, &count, &after, data);
        XSync(d, False);
        if (failed || status != Success)
            break;
        if (!count) {
            if (*data)
                XFree(*data);
            *data = NULL;
            Window root, parent, *children = NULL;
            unsigned int n;
            if (!XQueryTree(d, w, &root, &parent, &children, &n))
                break;
            XSync(d, False);
            if (children)
                XFree(children);
            if (failed || parent == root)
                break;
            w = parent;
        }
    }
    if (failed) {
        if (*data)
            XFree(*data);
        *data = NULL;
        count = 0;
    }
    XSetErrorHandler(previous);
    return count;
}

static int window_exists(Display *d, Window w)
{
    XWindowAttributes attributes;
    XErrorHandler previous = XSetErrorHandler(on_error);
    int status;
    failed = 0;
    status = XGetWindowAttributes(d, w, &attributes);
    XSync(d, False);
    XSetErrorHandler(previous);
    return status && !failed;
}

static int copy_text(const char *text, size_t length, char *buffer, int size)
{
    if (!buffer || size <= 0)
        return 0;
    if (length > (size_t)size - 1)
        length = (size_t)size - 1;
    memcpy(buffer, text, length);
    buffer[length] = '\0';
    return (int)length;
}

unsigned int GetWindowThreadProcessId(int hwnd, int *process_id)
{
    Display *d = open_display();
    unsigned char *data;
    int pid = 0;
    if (process_id)
        *process_id = 0;
    if (!d || !hwnd || !window_exists(d, (Window)hwnd))
        return 0;
    if (read_property(hwnd, "_NET_WM_PID", &data)) {
        pid = (int)*(unsigned long *)data;
        XFree(data);
    } else {
        XResClientIdSpec spec = { (XID)hwnd, XRES_CLIENT_ID_PID_MASK };
        XResClientIdValue *values = NULL;
        long count = 0;
        XErrorHandler previous = XSetErrorHandler(on_error);
        failed = 0;
        if (XResQueryClientIds(d, 1, &spec, &count, &values) == Success) {
            XSync(d, False);
            for (long i = 0; !failed && i < count && pid <= 0; i++)
                pid = XResGetClientPid(&values[i]);
            XResClientIdsDestroy(count, values);
        }
        XSync(d, False);
        XSetErrorHandler(previous);
        if (failed || pid < 0)
            pid = 0;
    }
    if (process_id)
        *process_id = pid;
    return (unsigned int)pid;
}

/* WM_CLASS holds the instance name and the class name; the class name is the second. */
int GetClassName(int hwnd, char *buffer, int size)
{
    unsigned char *data;
    unsigned long count = read_property(hwnd, "WM_CLASS", &data);
    int length = 0;
    if (count) {
        size_t first = strnlen((char *)data, count);
        const char *name = first + 1 < count ? (char *)data + first + 1 : (char *)data;
        length = copy_text(name, strnlen(name, count - (name - (char *)data)), buffer, size);
        XFree(data);
    }
    return length;
}

int GetWindowText(int hwnd, char *buffer, int size)
{
    unsigned char *data;
    unsigned long count = read_property(hwnd, "_NET_WM_NAME", &data);
    int length = 0;
    if (!count)
        count = read_property(hwnd, "WM_NAME", &data);
    if (count) {
        length = copy_text((char *)data, count, buffer, size);
        XFree(data);
    }
    return length;
}
