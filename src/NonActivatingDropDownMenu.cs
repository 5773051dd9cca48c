/// <summary>
/// A drop-down menu, with no check margin, that shows without stealing focus. It adds the same
/// no-activate style and clears the parent in CreateParams, and ShowWithoutActivation shows the
/// handle without activating it.
/// </summary>
public class NonActivatingDropDownMenu : System.Windows.Forms.ToolStripDropDownMenu
{
    private System.ComponentModel.IContainer components;
    public NonActivatingDropDownMenu()
    {
        this.InitializeComponent();
        // Both constructors hide the check margin, so the menu is laid out without the column
        // reserved for check marks.
        this.ShowCheckMargin = false;
    }
    public NonActivatingDropDownMenu(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        this.InitializeComponent();
        this.ShowCheckMargin = false;
    }
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams createParams = base.CreateParams;
            createParams.ExStyle |= 0x8000000;
            createParams.Parent = System.IntPtr.Zero;
            return createParams;
        }
    }
    public void ShowWithoutActivation()
    {
        if (this.Handle == System.IntPtr.Zero)
        {
            this.CreateControl();
        }
        NativeMethods.SetParent(this.Handle, System.IntPtr.Zero);
        // Command 4 is SW_SHOWNOACTIVATE, which shows the window in its most recent size and
        // position without activating it.
        NativeMethods.ShowWindow(this.Handle, 4);
        this.Visible = true;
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
