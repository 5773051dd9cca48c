/*
 * Holds the edges of a Win32 RECT in field order, so WndProc can read a RECT pointer from a
 * message's lParam.
 */
using System.Windows.Forms;

struct NativeRect
{
    public NativeRect(int l, int t, int r, int b)
    {
        this.Left = l;
        this.Top = t;
        this.Right = r;
        this.Bottom = b;
    }
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
