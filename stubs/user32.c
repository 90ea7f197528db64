/* Stand-in for user32.dll: the window calls the program makes outside Windows Forms. There are
   no native windows here: each call writes one line to stderr naming itself and its arguments,
   and FindWindow finds no window. */
#include <stdio.h>
#include <stdint.h>

void *SetCapture(void *hwnd)
{
    fprintf(stderr, "SetCapture %p\n", hwnd);
    return 0;
}

int ReleaseCapture(void)
{
    fprintf(stderr, "ReleaseCapture\n");
    return 1;
}

void *FindWindow(const char *className, const char *windowName)
{
    fprintf(stderr, "FindWindow %s %s\n", className ? className : "(null)", windowName ? windowName : "(null)");
    return 0;
}

intptr_t SendMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    fprintf(stderr, "SendMessage %p %d %ld %ld\n", hwnd, msg, (long)wParam, (long)lParam);
    return 0;
}
