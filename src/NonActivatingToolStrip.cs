/// <summary>
/// A tool strip that builds its window with a no-activate style and no parent.
/// ShowWithoutActivation displays it without taking focus from the active window.
/// </summary>
public class NonActivatingToolStrip : System.Windows.Forms.ToolStrip {
    private System.ComponentModel.IContainer components;
    public NonActivatingToolStrip() {
        this.InitializeComponent();
    }

    public NonActivatingToolStrip(System.ComponentModel.IContainer container) {
        container.Add(this);
        this.InitializeComponent();
    }

    protected override System.Windows.Forms.CreateParams CreateParams {
        get {
            var createParams = base.CreateParams;
            createParams.ExStyle |= 0x8000000;
            createParams.Parent = System.IntPtr.Zero;
            return createParams;
        }
    }

    public void ShowWithoutActivation() {
        if (this.Handle == System.IntPtr.Zero) {
            this.CreateControl();
        }
        // Passing a zero parent handle detaches the strip from any owning control before it is
        // shown.
        NativeMethods.SetParent(this.Handle, System.IntPtr.Zero);
        NativeMethods.ShowWindow(this.Handle, 4);
        this.Visible = true;
    }

    /// <summary>
    /// Disposes of the components container, if one was created, before the base tool strip
    /// releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets up the strip's components; it shows only when ShowWithoutActivation is called.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
    }
}
