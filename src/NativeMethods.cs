/*
 * Wraps user32, kernel32 and psapi calls for reparenting and positioning windows, starting window
 * drags and shrinking the process working set. Each memory helper forces a full garbage collection
 * and waits for finalizers. Only on NT-family systems does it then ask Windows to trim or bound
 * the current process's working set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

class NativeMethods
{
    [DllImport("user32")]
    public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
    [DllImport("user32")]
    public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    [DllImport("user32")]
    public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
                                                    int x, int y, int cx, int cy, int flags);
    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    public static void DetachWindow(IntPtr windowHandle)
    {
        // A parent of IntPtr.Zero makes the window top-level again. The SetWindowPos flags are
        // SWP_NOSIZE, SWP_NOMOVE, SWP_NOACTIVATE and SWP_SHOWWINDOW, so the window is shown in
        // place without being resized, moved or activated.
        SetParent(windowHandle, IntPtr.Zero);
        SetWindowPos(windowHandle, (IntPtr)0, 0, 0, 0, 0, 0x0001 | 0x0002 | 0x0010 | 0x0040);
    }



    [DllImport("kernel32.dll")]
    static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

    [DllImport("psapi.dll")]
    static extern bool EmptyWorkingSet(IntPtr hwProc);

    public static void TrimMemory()
    {
        // Collecting and finalizing first releases unreachable managed objects, and only then are
        // pages removed from the working set.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            IntPtr pHandle = System.Diagnostics.Process.GetCurrentProcess().Handle;
            EmptyWorkingSet(pHandle);
        }
    }

    //Free mem by setting minimum and maximum working set sizes for the current process
    public static void SetSmallWorkingSet()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            IntPtr pHandle = System.Diagnostics.Process.GetCurrentProcess().Handle;
            SetProcessWorkingSetSize(pHandle, 6291456, 6291456);
        }
    }

    public static void SetLargeWorkingSet()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            IntPtr pHandle = System.Diagnostics.Process.GetCurrentProcess().Handle;
            // The bounds are in bytes: the minimum is 6291456 (6 MiB) and the maximum is 31457280
            // (30 MiB), while SetSmallWorkingSet uses 6 MiB for both.
            SetProcessWorkingSetSize(pHandle, 6291456, 31457280);
        }
    }
}
