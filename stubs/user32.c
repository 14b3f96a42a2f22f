/*
 * Stand-in for the Windows screen: User32 GetDC and ReleaseDC and gdi32 GetPixel, read from the X
 * screen of DISPLAY through Xlib (Mono loads it as libUser32.so; Ambilight.exe.config maps
 * gdi32.dll to it). A device context is the X display itself.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>

#define CLR_INVALID 0xFFFFFFFFu

static Display *display;

void *GetDC(int hWnd)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

int ReleaseDC(int hWnd, void *hDC)
{
    return 1;
}

static unsigned int channel(unsigned long pixel, unsigned long mask)
{
    int shift = 0;

    if (mask == 0)
        return 0;
    while (!(mask & 1)) {
        mask >>= 1;
        shift++;
    }
    return (unsigned int)(((pixel >> shift) & mask) * 255 / mask);
}

/* The colour as a COLORREF, 0x00BBGGRR with red in the lowest byte. */
unsigned int GetPixel(void *hdc, int x, int y)
{
    Display *dpy = hdc;
    Screen *screen;
    XImage *image;
    unsigned long pixel;
    unsigned int colour;

    if (dpy == NULL)
        return CLR_INVALID;
    screen = DefaultScreenOfDisplay(dpy);
    if (x < 0 || y < 0 || x >= WidthOfScreen(screen) || y >= HeightOfScreen(screen))
        return CLR_INVALID;
    image = XGetImage(dpy, RootWindowOfScreen(screen), x, y, 1, 1, AllPlanes, ZPixmap);
    if (image == NULL)
        return CLR_INVALID;
    pixel = XGetPixel(image, 0, 0);
    colour = channel(pixel, image->red_mask) | channel(pixel, image->green_mask) << 8 | channel(pixel, image->blue_mask) << 16;
    XDestroyImage(image);
    return colour;
}
