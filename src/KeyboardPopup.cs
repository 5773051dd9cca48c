/*
 * Shows a small on-screen keyboard in an overlay window. Clicking one of its captioned keys sends
 * that key's bottom caption through the shared InputBridge instance and then hides the window. The
 * window starts near the bottom-right of the primary screen, and each move is remembered as an
 * anchor point. PositionWithinScreen uses that anchor to fit the window inside the chosen screen's
 * working area when it is shown or moved through MoveTo. Closing by the user is turned into
 * hiding, so the instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class KeyboardPopup: OverlayForm
{
    /// <summary>
    /// Starts as (0,0) and is overwritten by HandleMove on every relocation and by MoveTo when its
    /// config check passes; PositionWithinScreen always starts from this point.
    /// </summary>
    Point anchorPoint;
    public bool isShown = false;

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The 46 captioned keys form the clickable grid (12 number-row, 13 top-row, 11 home-row, 10
    /// bottom-row) and are all wired to KeyButtonClick in InitializeComponent.
    /// </summary>
    private CaptionedButton homeRowKey1;
    private CaptionedButton numberRowKey1;
    private CaptionedButton numberRowKey2;
    private CaptionedButton numberRowKey3;
    private CaptionedButton numberRowKey4;
    private CaptionedButton numberRowKey5;
    private CaptionedButton numberRowKey6;
    private CaptionedButton numberRowKey7;
    private CaptionedButton numberRowKey8;
    private CaptionedButton numberRowKey9;
    private CaptionedButton numberRowKey10;
    private CaptionedButton numberRowKey11;
    private CaptionedButton numberRowKey12;
    private CaptionedButton topRowKey12;
    private CaptionedButton topRowKey11;
    private CaptionedButton topRowKey10;
    private CaptionedButton topRowKey9;
    private CaptionedButton topRowKey8;
    private CaptionedButton topRowKey7;
    private CaptionedButton topRowKey6;
    private CaptionedButton topRowKey5;
    private CaptionedButton topRowKey4;
    private CaptionedButton topRowKey3;
    private CaptionedButton topRowKey2;
    private CaptionedButton topRowKey1;
    private CaptionedButton homeRowKey11;
    private CaptionedButton homeRowKey10;
    private CaptionedButton homeRowKey9;
    private CaptionedButton homeRowKey8;
    private CaptionedButton homeRowKey7;
    private CaptionedButton homeRowKey6;
    private CaptionedButton homeRowKey5;
    private CaptionedButton homeRowKey4;
    private CaptionedButton homeRowKey3;
    private CaptionedButton homeRowKey2;
    private CaptionedButton bottomRowKey10;
    private CaptionedButton bottomRowKey9;
    private CaptionedButton bottomRowKey8;
    private CaptionedButton bottomRowKey7;
    private CaptionedButton bottomRowKey6;
    private CaptionedButton bottomRowKey5;
    private CaptionedButton bottomRowKey4;
    private CaptionedButton bottomRowKey3;
    private CaptionedButton bottomRowKey2;
    private CaptionedButton bottomRowKey1;
    private CaptionedButton topRowKey13;

    /// <summary>
    /// These eleven plain buttons are created disabled and have no click handler, so they only
    /// complete the keyboard picture.
    /// </summary>
    private System.Windows.Forms.Button rightShiftButton;
    private System.Windows.Forms.Button leftShiftButton;
    private System.Windows.Forms.Button capsLockButton;
    private System.Windows.Forms.Button tabButton;
    private System.Windows.Forms.Button enterButton;
    private System.Windows.Forms.Button backspaceButton;
    private System.Windows.Forms.Button spaceButton;
    private System.Windows.Forms.Button leftControlButton;
    private System.Windows.Forms.Button rightControlButton;
    private System.Windows.Forms.Button leftAltButton;
    private System.Windows.Forms.Button rightAltButton;

    public KeyboardPopup()
    {
        // Must run first: every key field is null until InitializeComponent creates it, and the
        // caption assignments below would otherwise fail.
        this.InitializeComponent();

        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);

        // TopText is the caption shown on the key, while BottomText is the string KeyButtonClick
        // sends, so changing a BottomText changes the key's output.
        this.numberRowKey1.TopText = StringDecoder.Decode("ᒚ");
        this.numberRowKey1.BottomText = StringDecoder.Decode("㥵");
        this.numberRowKey2.TopText = StringDecoder.Decode("ᒛ");
        this.numberRowKey2.BottomText = StringDecoder.Decode("㦕");
        this.numberRowKey3.TopText = StringDecoder.Decode("ᒜ");
        this.numberRowKey3.BottomText = StringDecoder.Decode("㥹");
        this.numberRowKey4.TopText = StringDecoder.Decode("ᒝ");
        this.numberRowKey4.BottomText = StringDecoder.Decode("䒆");
        this.numberRowKey5.TopText = StringDecoder.Decode("ᒞ");
        this.numberRowKey5.BottomText = StringDecoder.Decode("䒇");
        this.numberRowKey6.TopText = StringDecoder.Decode("ᒟ");
        this.numberRowKey6.BottomText = StringDecoder.Decode("㒁");
        this.numberRowKey7.TopText = StringDecoder.Decode("ᒠ");
        this.numberRowKey7.BottomText = StringDecoder.Decode("㒂");
        this.numberRowKey8.TopText = StringDecoder.Decode("ᒡ");
        this.numberRowKey8.BottomText = StringDecoder.Decode("㒅");
        this.numberRowKey9.TopText = StringDecoder.Decode("ᒢ");
        this.numberRowKey9.BottomText = StringDecoder.Decode("㒆");
        this.numberRowKey10.TopText = StringDecoder.Decode("ᒙ");
        this.numberRowKey10.BottomText = StringDecoder.Decode("䑷");
        this.numberRowKey11.TopText = StringDecoder.Decode("ᒖ");
        this.numberRowKey11.BottomText = StringDecoder.Decode("䑸");
        this.numberRowKey12.TopText = StringDecoder.Decode("ᒦ");
        this.numberRowKey12.BottomText = StringDecoder.Decode("䑵");
        this.topRowKey13.TopText = StringDecoder.Decode("ᓅ");
        this.topRowKey13.BottomText = StringDecoder.Decode("䑶");
        this.topRowKey1.TopText = StringDecoder.Decode("ᒺ");
        this.topRowKey1.BottomText = StringDecoder.Decode("㦅");
        this.topRowKey2.TopText = StringDecoder.Decode("ᓀ");
        this.topRowKey2.BottomText = StringDecoder.Decode("㦥");
        this.topRowKey3.TopText = StringDecoder.Decode("ᒮ");
        this.topRowKey3.BottomText = StringDecoder.Decode("㦍");
        this.topRowKey4.TopText = StringDecoder.Decode("ᒻ");
        this.topRowKey4.BottomText = StringDecoder.Decode("㒤");
        this.topRowKey5.TopText = StringDecoder.Decode("ᒽ");
        this.topRowKey5.BottomText = StringDecoder.Decode("䑱");
        this.topRowKey6.TopText = StringDecoder.Decode("ᓂ");
        this.topRowKey6.BottomText = StringDecoder.Decode("䑲");
        this.topRowKey7.TopText = StringDecoder.Decode("ᒾ");
        this.topRowKey7.BottomText = StringDecoder.Decode("䑳");
        this.topRowKey8.TopText = StringDecoder.Decode("ᒲ");
        this.topRowKey8.BottomText = StringDecoder.Decode("䑴");
        this.topRowKey9.TopText = StringDecoder.Decode("ᒸ");
        this.topRowKey9.BottomText = StringDecoder.Decode("䑹");
        this.topRowKey10.TopText = StringDecoder.Decode("ᒹ");
        this.topRowKey10.BottomText = StringDecoder.Decode("䑺");
        this.topRowKey11.TopText = StringDecoder.Decode("ᓄ");
        this.topRowKey11.BottomText = StringDecoder.Decode("");
        this.topRowKey12.TopText = StringDecoder.Decode("ᓆ");
        this.topRowKey12.BottomText = StringDecoder.Decode("");
        this.homeRowKey1.TopText = StringDecoder.Decode("ᒪ");
        this.homeRowKey1.BottomText = StringDecoder.Decode("㥽");
        this.homeRowKey2.TopText = StringDecoder.Decode("ᒼ");
        this.homeRowKey2.BottomText = StringDecoder.Decode("㦝");
        this.homeRowKey3.TopText = StringDecoder.Decode("ᒭ");
        this.homeRowKey3.BottomText = StringDecoder.Decode("㦁");
        this.homeRowKey4.TopText = StringDecoder.Decode("ᒯ");
        this.homeRowKey4.BottomText = StringDecoder.Decode("㨴");
        this.homeRowKey5.TopText = StringDecoder.Decode("ᒰ");
        this.homeRowKey5.BottomText = StringDecoder.Decode("㨸");
        this.homeRowKey6.TopText = StringDecoder.Decode("ᒱ");
        this.homeRowKey6.BottomText = StringDecoder.Decode("㗺");
        this.homeRowKey7.TopText = StringDecoder.Decode("ᒳ");
        this.homeRowKey7.BottomText = StringDecoder.Decode("㗼");
        this.homeRowKey8.TopText = StringDecoder.Decode("ᒴ");
        this.homeRowKey8.BottomText = StringDecoder.Decode("፪");
        this.homeRowKey9.TopText = StringDecoder.Decode("ᒵ");
        this.homeRowKey9.BottomText = StringDecoder.Decode("ᎃ");
        this.homeRowKey10.TopText = StringDecoder.Decode("ᒤ");
        this.homeRowKey10.BottomText = StringDecoder.Decode("ᎄ");
        this.homeRowKey11.TopText = StringDecoder.Decode("ᒐ");
        this.homeRowKey11.BottomText = StringDecoder.Decode("䑪");
        this.bottomRowKey1.TopText = StringDecoder.Decode("ᓃ");
        this.bottomRowKey1.BottomText = StringDecoder.Decode("㥩");
        this.bottomRowKey2.TopText = StringDecoder.Decode("ᓁ");
        this.bottomRowKey2.BottomText = StringDecoder.Decode("㥫");
        this.bottomRowKey3.TopText = StringDecoder.Decode("ᒬ");
        this.bottomRowKey3.BottomText = StringDecoder.Decode("㨷");
        this.bottomRowKey4.TopText = StringDecoder.Decode("ᒿ");
        this.bottomRowKey4.BottomText = StringDecoder.Decode("ᔐ");
        this.bottomRowKey5.TopText = StringDecoder.Decode("ᒫ");
        this.bottomRowKey5.BottomText = StringDecoder.Decode("㗹");
        this.bottomRowKey6.TopText = StringDecoder.Decode("ᒷ");
        this.bottomRowKey6.BottomText = StringDecoder.Decode("㗻");
        this.bottomRowKey7.TopText = StringDecoder.Decode("ᒶ");
        this.bottomRowKey7.BottomText = StringDecoder.Decode("䑫");
        this.bottomRowKey8.TopText = StringDecoder.Decode("ᒕ");
        this.bottomRowKey8.BottomText = StringDecoder.Decode("፵");
        this.bottomRowKey9.TopText = StringDecoder.Decode("ᒗ");
        this.bottomRowKey9.BottomText = StringDecoder.Decode("㒐");
        this.bottomRowKey10.TopText = StringDecoder.Decode("ᒘ");
        this.bottomRowKey10.BottomText = StringDecoder.Decode("ᎈ");

        // Runs after InitializeComponent has set ClientSize, so this.Width and this.Height already
        // reflect the final window size.
        this.PlaceAtDefaultLocation();
    }

    /// <summary>
    /// Puts the window 10 px from the right edge and 70 px above the bottom of the primary working
    /// area; e.g. area 1920x1040 at the origin with a 436x166 window gives left 1920-436-10=1474
    /// and top 1040-166-70=804.
    /// </summary>
    private void PlaceAtDefaultLocation()
    {
        int left;
        int top;

        Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

        left = workingArea.Left
           + workingArea.Width - this.Width - 10;

        top = workingArea.Top
           + workingArea.Height - this.Height - 70;

        this.Location = new Point(left, top);
    }

    /// <summary>
    /// Only a user close is cancelled and turned into a hide; closes for any other CloseReason go
    /// ahead normally.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason.Equals(CloseReason.UserClosing))
        {
            e.Cancel = true;
            this.RepaintOverlay();
        }
    }

    /// <summary>
    /// Hides the base method with new, so it runs only when called through a KeyboardPopup
    /// reference; it fits the window around anchorPoint before showing it.
    /// </summary>
    public new void SetWindowState()
    {
        this.PositionWithinScreen();
        this.isShown = false;
        base.ShowOverlay();
    }

    /// <summary>
    /// Hides the window and, if a bridge exists, clears its waiting state for this keyboard, so
    /// every hide path (click or user close) resets the bridge too.
    /// </summary>
    public new void RepaintOverlay()
    {
        base.HideOverlay();

        InputBridge bridge = InputBridge.Instance;

        if (bridge != null)
        {
            bridge.cancelPunctuationKeyboardWaitingState();
        }
    }

    /// <summary>
    /// The cast holds because only CaptionedButtons are wired to this handler. The window hides
    /// after every click, even when no bridge is available and nothing was sent.
    /// </summary>
    private void KeyButtonClick(object sender, EventArgs e)
    {
        var button = (CaptionedButton)sender;

        string text = button.BottomText;
        InputBridge bridge = InputBridge.Instance;

        if (bridge != null)
        {
            bridge.sendString(text);
        }

        this.RepaintOverlay();
    }

    /// <summary>
    /// The coordinates are used only if the bridge exists and the named loader config key is both
    /// present and true; otherwise the call is ignored and anchorPoint keeps its previous value.
    /// </summary>
    public new void MoveTo(int x, int y)
    {
        InputBridge bridge = InputBridge.Instance;

        if (bridge != null && bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒴᓎᓢᓋᓘᓊᓛᓍᒯᓘᓛᓖᒼᓑᓘᓞᓕᓍᒯᓘᓕᓕᓘᓠᒬᓞᓛᓜᓘᓛ")) && bridge.isLoaderConfigKeyTrue(StringDecoder.Decode("ᒴᓎᓢᓋᓘᓊᓛᓍᒯᓘᓛᓖᒼᓑᓘᓞᓕᓍᒯᓘᓕᓕᓘᓠᒬᓞᓛᓜᓘᓛ")))
        {
            this.anchorPoint = new Point(x, y);
            this.PositionWithinScreen();
        }
    }

    /// <summary>
    /// Uses the primary screen when only one is attached, otherwise the screen containing
    /// anchorPoint. Starting from a rectangle at anchorPoint with the window's size, it pushes a
    /// negative top down to 30. A bottom overflow first flips the window above the anchor and falls
    /// back to 30 px above the working-area bottom. A right overflow moves it 10 px in from the
    /// right edge.
    /// </summary>
    protected void PositionWithinScreen()
    {
        Screen screen;
        if (Screen.AllScreens.Length == 1)
        {
            screen = Screen.PrimaryScreen;
        }
        else
        {
            screen = Screen.FromPoint(this.anchorPoint);
        }

        Rectangle bounds = new Rectangle(this.anchorPoint, this.Size);
        if (bounds.Top < 0)
        {
            bounds.Y = 30;
        }
        // Example: anchor Y 1000, height 127, working-area bottom 1040 gives bottom 1127, so Y
        // becomes 1000-127-30=843. The new bottom of 970 fits, so the inner clamp is skipped.
        if (bounds.Bottom > screen.WorkingArea.Bottom)
        {
            bounds.Y = bounds.Top - bounds.Height - 30;
            if (bounds.Bottom > screen.WorkingArea.Bottom)
            {
                bounds.Y = screen.WorkingArea.Bottom - bounds.Height - 30;
            }
        }
        if (bounds.Right > screen.WorkingArea.Right)
        {
            bounds.X = screen.WorkingArea.Right - bounds.Width - 10;
        }

        // Setting Location raises Move, so HandleMove stores the adjusted position as the new
        // anchor.
        this.Location = bounds.Location;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        Graphics graphics = e.Graphics;

        SolidBrush brush = new SolidBrush(Color.Black);
        Pen pen = new Pen(brush);
        // Width and height are reduced by one because DrawRectangle with a one-pixel pen covers
        // one pixel past the given size, which would clip the right and bottom edges.
        Size size = new Size(this.Width - 1, this.Height - 1);
        graphics.DrawRectangle(pen, new Rectangle(new Point(0, 0), size));

        // The pen was built from the brush, so both are disposed here after drawing.
        brush.Dispose();
        pen.Dispose();
    }

    private void HandleMouseEnter(object sender, EventArgs e)
    {
        this.Cursor = Cursors.SizeAll;
    }

    private void HandleMouseLeave(object sender, EventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Copies every new window position into anchorPoint, so a window dragged by the user is
    /// refitted from where it was left.
    /// </summary>
    private void HandleMove(object sender, System.EventArgs e)
    {
        this.anchorPoint = this.Location;
    }

    /// <summary>
    /// While the left button is held, mouse capture is released and message 161 with first
    /// parameter 2 is sent to this window's own handle, leaving the rest of the press to the
    /// window's message handling.
    /// </summary>
    private void HandleMouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button.Equals(MouseButtons.Left))
        {
            NativeMethods.ReleaseCapture();
            NativeMethods.SendMessage(this.Handle, 161, 2, 0);
        }
    }

    /// <summary>
    /// For messages 532 and 534 while visible, the rectangle carried in lParam is applied at once
    /// with SetWindowPos, using Right-Left and Bottom-Top as width and height. The message is then
    /// still passed to the base handler.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case 532:
            case 534:
                if (this.Visible)
                {
                    var rect = (NativeRect)m.GetLParam(typeof(NativeRect));
                    NativeMethods.SetWindowPos(m.HWnd, (IntPtr)0, rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top, 0);
                }
                break;
        }

        base.WndProc(ref m);
    }

    /// <summary>
    /// Disposes the designer container if one was created; components stays null here, so normally
    /// only base.Dispose does work.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the five rows at y 4, 28, 52, 76 and 100 in a 420x127 client area. The captioned keys
    /// are 28x23 and spaced 28 px apart, none is a tab stop, and each Click goes to KeyButtonClick.
    /// The mouse-enter, mouse-leave and move handlers are attached here, before the constructor
    /// sets the first location.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();

        topRowKey13 = new CaptionedButton() {
            Location = new System.Drawing.Point(376, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫᓊᓌᓔᒼᓕᓊᓜᓑ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 0,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey13.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey10 = new CaptionedButton() {
            Location = new System.Drawing.Point(320, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓕᓊᓜᓑ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 1,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey10.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey9 = new CaptionedButton() {
            Location = new System.Drawing.Point(292, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹᓎᓛᓒᓘᓍ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 2,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey9.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey8 = new CaptionedButton() {
            Location = new System.Drawing.Point(264, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓘᓖᓖᓊ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 3,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey8.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey7 = new CaptionedButton() {
            Location = new System.Drawing.Point(236, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒶ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 4,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey7.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey6 = new CaptionedButton() {
            Location = new System.Drawing.Point(208, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒷ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 5,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey6.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey5 = new CaptionedButton() {
            Location = new System.Drawing.Point(180, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 6,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey5.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey4 = new CaptionedButton() {
            Location = new System.Drawing.Point(152, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒿ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 7,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey4.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey3 = new CaptionedButton() {
            Location = new System.Drawing.Point(124, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 8,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey3.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey2 = new CaptionedButton() {
            Location = new System.Drawing.Point(96, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᓁ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 9,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey2.Click += new System.EventHandler(this.KeyButtonClick);

        bottomRowKey1 = new CaptionedButton() {
            Location = new System.Drawing.Point(68, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᓃ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 10,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        bottomRowKey1.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey11 = new CaptionedButton() {
            Location = new System.Drawing.Point(337, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒺᓞᓘᓝᓎ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 11,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey11.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey10 = new CaptionedButton() {
            Location = new System.Drawing.Point(309, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓎᓖᓒᒬᓘᓕᓘᓗ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 12,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey10.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey9 = new CaptionedButton() {
            Location = new System.Drawing.Point(281, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒵ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 13,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey9.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey8 = new CaptionedButton() {
            Location = new System.Drawing.Point(253, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒴ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 14,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey8.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey7 = new CaptionedButton() {
            Location = new System.Drawing.Point(225, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒳ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 15,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey7.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey6 = new CaptionedButton() {
            Location = new System.Drawing.Point(197, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒱ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 16,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey6.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey5 = new CaptionedButton() {
            Location = new System.Drawing.Point(169, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒰ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 17,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey5.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey4 = new CaptionedButton() {
            Location = new System.Drawing.Point(141, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒯ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 18,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey4.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey3 = new CaptionedButton() {
            Location = new System.Drawing.Point(113, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒭ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 19,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey3.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey2 = new CaptionedButton() {
            Location = new System.Drawing.Point(85, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 20,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey2.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey12 = new CaptionedButton() {
            Location = new System.Drawing.Point(348, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫᓛᓊᓌᓔᓎᓝᒻ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 21,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey12.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey11 = new CaptionedButton() {
            Location = new System.Drawing.Point(320, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫᓛᓊᓌᓔᓎᓝᒵ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 22,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey11.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey10 = new CaptionedButton() {
            Location = new System.Drawing.Point(292, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 23,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey10.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey9 = new CaptionedButton() {
            Location = new System.Drawing.Point(264, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 24,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey9.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey8 = new CaptionedButton() {
            Location = new System.Drawing.Point(236, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒲ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 25,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey8.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey7 = new CaptionedButton() {
            Location = new System.Drawing.Point(208, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒾ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 26,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey7.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey6 = new CaptionedButton() {
            Location = new System.Drawing.Point(180, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᓂ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 27,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey6.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey5 = new CaptionedButton() {
            Location = new System.Drawing.Point(152, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒽ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 28,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey5.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey4 = new CaptionedButton() {
            Location = new System.Drawing.Point(124, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 29,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey4.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey3 = new CaptionedButton() {
            Location = new System.Drawing.Point(96, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒮ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 30,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey3.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey2 = new CaptionedButton() {
            Location = new System.Drawing.Point(68, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᓀ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 31,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey2.Click += new System.EventHandler(this.KeyButtonClick);

        topRowKey1 = new CaptionedButton() {
            Location = new System.Drawing.Point(40, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒺ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 32,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        topRowKey1.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey12 = new CaptionedButton() {
            Location = new System.Drawing.Point(335, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹᓕᓞᓜ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 33,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey12.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey11 = new CaptionedButton() {
            Location = new System.Drawing.Point(307, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒶᓒᓗᓞᓜ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 34,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey11.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey10 = new CaptionedButton() {
            Location = new System.Drawing.Point(279, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒙ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 35,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey10.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey9 = new CaptionedButton() {
            Location = new System.Drawing.Point(251, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒢ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 36,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey9.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey8 = new CaptionedButton() {
            Location = new System.Drawing.Point(223, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒡ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 37,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey8.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey7 = new CaptionedButton() {
            Location = new System.Drawing.Point(195, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒠ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 38,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey7.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey6 = new CaptionedButton() {
            Location = new System.Drawing.Point(167, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒟ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 39,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey6.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey5 = new CaptionedButton() {
            Location = new System.Drawing.Point(139, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒞ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 40,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey5.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey4 = new CaptionedButton() {
            Location = new System.Drawing.Point(111, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒝ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 41,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey4.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey3 = new CaptionedButton() {
            Location = new System.Drawing.Point(83, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒜ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 42,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey3.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey2 = new CaptionedButton() {
            Location = new System.Drawing.Point(55, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒛ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 43,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey2.Click += new System.EventHandler(this.KeyButtonClick);

        numberRowKey1 = new CaptionedButton() {
            Location = new System.Drawing.Point(27, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒚ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 44,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        numberRowKey1.Click += new System.EventHandler(this.KeyButtonClick);

        homeRowKey1 = new CaptionedButton() {
            Location = new System.Drawing.Point(57, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒪ"),
            Size = new System.Drawing.Size(28, 23),
            TabIndex = 45,
            TabStop = false,
            UseVisualStyleBackColor = false
        };
        homeRowKey1.Click += new System.EventHandler(this.KeyButtonClick);

        rightShiftButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(349, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒼᓑᓒᓏᓝ"),
            Size = new System.Drawing.Size(65, 23),
            TabIndex = 46,
            TabStop = false,
            Text = StringDecoder.Decode("ᒼᓑᓒᓏᓝ"),
            UseVisualStyleBackColor = false
        };

        leftShiftButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(2, 76),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒵᓎᓏᓝᒼᓑᓒᓏᓝ"),
            Size = new System.Drawing.Size(64, 23),
            TabIndex = 47,
            TabStop = false,
            Text = StringDecoder.Decode("ᒼᓑᓒᓏᓝ"),
            UseVisualStyleBackColor = false
        };

        capsLockButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(2, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓙᓜᒵᓘᓌᓔ"),
            Size = new System.Drawing.Size(53, 23),
            TabIndex = 48,
            TabStop = false,
            Text = StringDecoder.Decode("ᒬᓊᓙᓜ"),
            UseVisualStyleBackColor = false
        };

        tabButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(2, 28),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒽᓊᓋ"),
            Size = new System.Drawing.Size(37, 23),
            TabIndex = 49,
            TabStop = false,
            Text = StringDecoder.Decode("ᒽᓊᓋ"),
            UseVisualStyleBackColor = false
        };

        enterButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(366, 52),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒮᓗᓝᓎᓛ"),
            Size = new System.Drawing.Size(48, 23),
            TabIndex = 50,
            TabStop = false,
            Text = StringDecoder.Decode("ᒮᓗᓝᓎᓛ"),
            UseVisualStyleBackColor = false
        };

        backspaceButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(364, 4),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒫᓊᓌᓔᒼᓙᓊᓌᓎ"),
            Size = new System.Drawing.Size(50, 23),
            TabIndex = 51,
            TabStop = false,
            Text = StringDecoder.Decode("㗹"),
            UseVisualStyleBackColor = false
        };

        spaceButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(111, 100),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒼᓙᓊᓌᓎ"),
            Size = new System.Drawing.Size(198, 23),
            TabIndex = 52,
            TabStop = false,
            UseVisualStyleBackColor = false
        };

        leftControlButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(2, 100),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒵᓎᓏᓝᒬᓘᓗᓝᓛᓘᓕ"),
            Size = new System.Drawing.Size(35, 23),
            TabIndex = 53,
            TabStop = false,
            Text = StringDecoder.Decode("ᒬᓝᓛᓕ"),
            UseVisualStyleBackColor = false
        };

        rightControlButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(379, 100),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒬᓘᓗᓝᓛᓘᓕ"),
            Size = new System.Drawing.Size(35, 23),
            TabIndex = 54,
            TabStop = false,
            Text = StringDecoder.Decode("ᒬᓝᓛᓕ"),
            UseVisualStyleBackColor = false
        };

        leftAltButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(75, 100),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒵᓎᓏᓝᒪᓕᓝ"),
            Size = new System.Drawing.Size(35, 23),
            TabIndex = 55,
            TabStop = false,
            Text = StringDecoder.Decode("ᒪᓕᓝ"),
            UseVisualStyleBackColor = false
        };

        rightAltButton = new System.Windows.Forms.Button() {
            Enabled = false,
            Location = new System.Drawing.Point(310, 100),
            Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒚᒙ"),
            Size = new System.Drawing.Size(35, 23),
            TabIndex = 56,
            TabStop = false,
            Text = StringDecoder.Decode("ᒪᓕᓝ"),
            UseVisualStyleBackColor = false
        };

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        this.ClientSize = new System.Drawing.Size(420, 127);
        this.ControlBox = false;

        this.Controls.Add(this.rightAltButton);
        this.Controls.Add(this.leftAltButton);
        this.Controls.Add(this.rightControlButton);
        this.Controls.Add(this.leftControlButton);
        this.Controls.Add(this.spaceButton);
        this.Controls.Add(this.backspaceButton);
        this.Controls.Add(this.enterButton);
        this.Controls.Add(this.tabButton);
        this.Controls.Add(this.capsLockButton);
        this.Controls.Add(this.leftShiftButton);
        this.Controls.Add(this.rightShiftButton);
        this.Controls.Add(this.topRowKey13);
        this.Controls.Add(this.bottomRowKey10);
        this.Controls.Add(this.bottomRowKey9);
        this.Controls.Add(this.bottomRowKey8);
        this.Controls.Add(this.bottomRowKey7);
        this.Controls.Add(this.bottomRowKey6);
        this.Controls.Add(this.bottomRowKey5);
        this.Controls.Add(this.bottomRowKey4);
        this.Controls.Add(this.bottomRowKey3);
        this.Controls.Add(this.bottomRowKey2);
        this.Controls.Add(this.bottomRowKey1);
        this.Controls.Add(this.homeRowKey11);
        this.Controls.Add(this.homeRowKey10);
        this.Controls.Add(this.homeRowKey9);
        this.Controls.Add(this.homeRowKey8);
        this.Controls.Add(this.homeRowKey7);
        this.Controls.Add(this.homeRowKey6);
        this.Controls.Add(this.homeRowKey5);
        this.Controls.Add(this.homeRowKey4);
        this.Controls.Add(this.homeRowKey3);
        this.Controls.Add(this.homeRowKey2);
        this.Controls.Add(this.topRowKey12);
        this.Controls.Add(this.topRowKey11);
        this.Controls.Add(this.topRowKey10);
        this.Controls.Add(this.topRowKey9);
        this.Controls.Add(this.topRowKey8);
        this.Controls.Add(this.topRowKey7);
        this.Controls.Add(this.topRowKey6);
        this.Controls.Add(this.topRowKey5);
        this.Controls.Add(this.topRowKey4);
        this.Controls.Add(this.topRowKey3);
        this.Controls.Add(this.topRowKey2);
        this.Controls.Add(this.topRowKey1);
        this.Controls.Add(this.numberRowKey12);
        this.Controls.Add(this.numberRowKey11);
        this.Controls.Add(this.numberRowKey10);
        this.Controls.Add(this.numberRowKey9);
        this.Controls.Add(this.numberRowKey8);
        this.Controls.Add(this.numberRowKey7);
        this.Controls.Add(this.numberRowKey6);
        this.Controls.Add(this.numberRowKey5);
        this.Controls.Add(this.numberRowKey4);
        this.Controls.Add(this.numberRowKey3);
        this.Controls.Add(this.numberRowKey2);
        this.Controls.Add(this.numberRowKey1);
        this.Controls.Add(this.homeRowKey1);
        this.Name = StringDecoder.Decode("ᒫᒲᒴᓎᓢᓋᓘᓊᓛᓍᒯᓘᓛᓖ");
        this.ShowIcon = false;
        this.Text = StringDecoder.Decode("ᒼᓌᓛᓎᓎᓗᒉᒴᓎᓢᓋᓘᓊᓛᓍ");
        this.MouseEnter += new System.EventHandler(this.HandleMouseEnter);
        this.MouseLeave += new System.EventHandler(this.HandleMouseLeave);
        this.Move += new System.EventHandler(this.HandleMove);

        this.ResumeLayout(false);
    }
}
