/// <summary>
/// Draws two caption strings over a standard button. OnPaint lets the base button paint first, then
/// writes TopText in small green type and BottomText in larger black type at fixed offsets from the
/// top-left corner.
/// </summary>
public class CaptionedButton : System.Windows.Forms.Button {
    public string TopText;
    public string BottomText;
    private System.ComponentModel.IContainer components;
    public CaptionedButton() {
        this.InitializeComponent();
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs paintEventArgs) {
        base.OnPaint(paintEventArgs);
        // Both fonts are created again on every paint, and the using blocks dispose of them once
        // drawing ends.
        using (var topFont = new System.Drawing.Font(StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 6f))
        using (var bottomFont = new System.Drawing.Font(StringDecoder.Decode("ᒹᒶᓒᓗᓐᒵᓒᒾ"), 11f)) {
            var graphics = paintEventArgs.Graphics;
            graphics.DrawString(this.TopText, topFont, System.Drawing.Brushes.Green, new System.Drawing.PointF(3f, 3f));
            graphics.DrawString(this.BottomText, bottomFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(6f, 4f));
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
    }
}
