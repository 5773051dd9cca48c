/*
 * Stand-in for Windows' user32.dll, for running the library under Mono off Windows.
 * It holds only the five calls that NativeMethods declares. The windows here are Mono's own,
 * so each call changes nothing and returns what the real call returns on success.
 * Built with gcc into libuser32.so beside FrontEnd.dll (see user32.targets).
 */
#include <stdint.h>

/* Returns the window's earlier visibility; zero means it was hidden. */
int ShowWindow(intptr_t hwnd, int nCmdShow)
{
    return 0;
}

/* Returns the earlier parent; a top-level window's parent is the desktop, non-zero. */
int SetParent(intptr_t hWndChild, intptr_t hWndNewParent)
{
    return 1;
}

/* Non-zero on success. */
int SetWindowPos(intptr_t hWnd, intptr_t hWndInsertAfter, int x, int y, int cx, int cy, int flags)
{
    return 1;
}

/* The messages sent here (WM_NCLBUTTONDOWN) return zero once handled. */
int SendMessage(intptr_t hWnd, int msg, int wParam, int lParam)
{
    return 0;
}

/* Non-zero on success. */
int ReleaseCapture(void)
{
    return 1;
}
