/*
 * Stand-in for the Windows user32.dll under Mono on Linux.
 *
 * Only mouse_event is provided, as renlevik.frmMainForm2 (src/frmMainForm2.Designer.cs) declares it:
 *   [DllImport("user32.dll")] void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
 * The button press and release flags are injected at the current pointer position into the X display
 * ($DISPLAY) through the XTEST extension, the way Windows injects them into its input stream.
 * Built by stubs/native/native.targets into the output folder as user32.dll.so (links -lX11 -lXtst).
 */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_LEFTDOWN   0x0002
#define MOUSEEVENTF_LEFTUP     0x0004
#define MOUSEEVENTF_RIGHTDOWN  0x0008
#define MOUSEEVENTF_RIGHTUP    0x0010
#define MOUSEEVENTF_MIDDLEDOWN 0x0020
#define MOUSEEVENTF_MIDDLEUP   0x0040

static Display *pDisplay = NULL;

static Display *GetDisplay(void)
{
    int iEventBase, iErrorBase, iMajor, iMinor;

    if (pDisplay == NULL)
    {
        pDisplay = XOpenDisplay(NULL);
        if (pDisplay != NULL && !XTestQueryExtension(pDisplay, &iEventBase, &iErrorBase, &iMajor, &iMinor))
        {
            XCloseDisplay(pDisplay);
            pDisplay = NULL;
        }
    }
    return pDisplay;
}

static void FakeButton(Display *pDpy, unsigned int iButton, Bool bPress)
{
    XTestFakeButtonEvent(pDpy, iButton, bPress, CurrentTime);
}

void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo)
{
    Display *pDpy = GetDisplay();

    /* Without an X display there is nothing to inject into; Windows gives no error either. */
    if (pDpy == NULL)
        return;

    /* X buttons: 1 left, 2 middle, 3 right. Presses go before releases, as Windows orders them. */
    if (dwFlags & MOUSEEVENTF_LEFTDOWN)
        FakeButton(pDpy, 1, True);
    if (dwFlags & MOUSEEVENTF_LEFTUP)
        FakeButton(pDpy, 1, False);
    if (dwFlags & MOUSEEVENTF_RIGHTDOWN)
        FakeButton(pDpy, 3, True);
    if (dwFlags & MOUSEEVENTF_RIGHTUP)
        FakeButton(pDpy, 3, False);
    if (dwFlags & MOUSEEVENTF_MIDDLEDOWN)
        FakeButton(pDpy, 2, True);
    if (dwFlags & MOUSEEVENTF_MIDDLEUP)
        FakeButton(pDpy, 2, False);

    XFlush(pDpy);
}
