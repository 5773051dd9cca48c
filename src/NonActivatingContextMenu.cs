/// <summary>
/// A context menu strip that can be shown without taking focus from the active window. CreateParams
/// adds a no-activate extended style and clears the parent. ShowWithoutActivation creates the
/// handle if needed, detaches the window from any parent and shows it without activating it.
/// </summary>
public class NonActivatingContextMenu : System.Windows.Forms.ContextMenuStrip {
    private System.ComponentModel.IContainer components;
    public NonActivatingContextMenu()
    {
        this.InitializeComponent();
    }
    public NonActivatingContextMenu(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        this.InitializeComponent();
    }
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams createParams = base.CreateParams;
            // 0x8000000 is the Win32 extended style WS_EX_NOACTIVATE, so clicking the window does
            // not activate it.
            createParams.ExStyle |= 0x8000000;
            createParams.Parent = System.IntPtr.Zero;
            return createParams;
        }
    }
    public void ShowWithoutActivation()
    {
        if (base.Handle == System.IntPtr.Zero)
        {
            base.CreateControl();
        }
        NativeMethods.SetParent(base.Handle, System.IntPtr.Zero);
        NativeMethods.ShowWindow(base.Handle, 4);
        base.Visible = true;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
