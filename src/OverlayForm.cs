/*
 * Provides a borderless, topmost overlay window that code on any thread can move, show, hide and
 * repaint. Each public method re-invokes itself on the form's UI thread when called from another
 * thread, then acts directly. MoveTo keeps the window inside the working area of the screen under
 * the requested point and skips repeated requests for the same point. ShowOverlay detaches the
 * window once, before its first show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

public class OverlayForm : Form
{
	public OverlayForm()
	{
		this.InitializeComponent();
		// Painting is done by the form in WM_PAINT into a double buffer.
		this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
	}

	private IContainer components;

	/// <summary>
	/// Holds the last requested, unclamped point, so a repeated request is skipped even when it was
	/// clamped.
	/// </summary>
	private Point oldPoint = new Point(0, 0);

	public void MoveTo(Point newPoint)
	{
		// Ensure this method executes in proper thread context
		if (this.InvokeRequired)
		{
			MoveDelegate callback = new MoveDelegate(MoveTo);
			this.Invoke(callback, new object[] { newPoint });
			return;
		}

		// Compared before clamping, so (-5, 3) then (-5, 3) moves once.
		if (newPoint.Equals(oldPoint))
			return;

		int x = newPoint.X;
		int y = newPoint.Y;

		if (x < 0)
			x = 0;
		if (y < 0)
			y = 0;

		Screen currentScreen;
		// With several screens, the screen is chosen from the unclamped point.
		if (Screen.AllScreens.Length == 1)
			currentScreen = Screen.PrimaryScreen;
		else
			currentScreen = Screen.FromPoint(newPoint);

		if (x >= currentScreen.WorkingArea.Right)
		{
			// Example: with the working area's right edge at 1920, x = 2000 gives 1910.
			x = currentScreen.WorkingArea.Right - 10;
		}
		if (y >= currentScreen.WorkingArea.Bottom)
		{
			y = currentScreen.WorkingArea.Bottom - 10;
		}

		this.Location = new Point(x, y);
		oldPoint = newPoint;
	}

	public void MoveTo(int newX, int newY)
	{
		this.MoveTo(new Point(newX, newY));
	}

	private delegate void MoveDelegate(Point newPoint);

	protected override CreateParams CreateParams
	{
		get
		{
			const int WS_EX_NOACTIVATE = 134217728;
			const int CS_SAVEBITS = 2048;
			const int CS_IME = 65536;

			CreateParams cp = base.CreateParams;
			cp.ClassStyle |= CS_IME | CS_SAVEBITS;
			// WS_EX_NOACTIVATE keeps the window from taking focus when shown or clicked.
			cp.ExStyle |= WS_EX_NOACTIVATE;
			return cp;
		}
	}

	private bool alreadyDetached;

	public void ShowOverlay()
	{
		if (this.Visible)
			return;

		// Ensure this method executes in proper thread context
		if (this.InvokeRequired)
		{
			MethodInvoker caller = new MethodInvoker(this.ShowOverlay);
			this.Invoke(caller);
			return;
		}

		// The window is detached from any parent once, before the first show; that needs the
		// window handle, which reading Handle creates.
		if (!alreadyDetached)
		{
			NativeMethods.DetachWindow(this.Handle);
			alreadyDetached = true;
		}

		this.Visible = true;
	}

	public void SetWindowState()
	{
		// Ensure this method executes in proper thread context
		if (this.InvokeRequired)
		{
			MethodInvoker caller = new MethodInvoker(this.SetWindowState);
			this.Invoke(caller);
			return;
		}

		NativeMethods.ShowWindow(this.Handle, 0);
	}

	public void RepaintOverlay()
	{
		// Ensure this method executes in proper thread context
		if (this.InvokeRequired)
		{
			MethodInvoker caller = new MethodInvoker(this.RepaintOverlay);
			this.Invoke(caller);
			return;
		}

		this.Refresh();
	}

	public void HideOverlay()
	{
		if (!this.Visible)
			return;

		// Ensure this method executes in proper thread context
		if (this.InvokeRequired)
		{
			MethodInvoker caller = new MethodInvoker(this.HideOverlay);
			this.Invoke(caller);
			return;
		}

		// Visible is read again here because this check runs on the UI thread.
		if (this.Visible)
			this.Hide();
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.SuspendLayout();
		//
		// OverlayForm
		//
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(0, 0);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopLevel = true;
		this.TopMost = true;
		this.ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
