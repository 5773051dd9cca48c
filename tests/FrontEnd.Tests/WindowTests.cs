/*
 * Drives the real windows against an EngineStandIn and checks the calls that reach it, in order,
 * through its Calls list. Engine() installs a fresh engine as InputBridge.Instance, and most tests
 * start with it. A few tests also read screen pixels or sizes. The helpers find the symbol pad's
 * page panel and category drop-down by their position in the control tree.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using Page = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>>;
using Message = System.Collections.Generic.KeyValuePair<string, string>;
using MessagePage = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>>;

public class WindowTests
{
    // The engine's settings keys, as the windows name them.
    static readonly string PageKey = StringDecoder.Decode("ᒵᓊᓜᓝᒼᓢᓖᓋᓘᓕᒽᓊᓋᓕᓎᒹᓊᓐᓎ");
    /// <summary>
    /// The decoded key strings are passed unchanged as engine setting names.
    /// </summary>
    static readonly string FollowCursorKey = StringDecoder.Decode("ᒴᓎᓢᓋᓘᓊᓛᓍᒯᓘᓛᓖᒼᓑᓘᓞᓕᓍᒯᓘᓕᓕᓘᓠᒬᓞᓛᓜᓘᓛ");
    static readonly string HighlightColorKey = StringDecoder.Decode("ᒱᓒᓐᓑᓕᓒᓐᓑᓝᒬᓘᓕᓘᓛ");
    static readonly string BackgroundColorKey = StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒬᓘᓕᓘᓛ");

    /// <summary>
    /// Builds two symbol pages and two message pages. The "blank" message has an empty value, so
    /// tests can check that empty messages are skipped.
    /// </summary>
    static EngineStandIn Engine()
    {
        var engine = new EngineStandIn(
            new List<Page> {
                new Page("Arrows", new List<string> { "←", "→", "↑" }),
                new Page("Maths", new List<string> { "±", "×" }) },
            new List<MessagePage> {
                new MessagePage("Greetings", new List<Message> { new Message("hi (label)", "Hello there"), new Message("blank", "") }),
                new MessagePage("Mine", new List<Message> { new Message("own", "my own line") }) });
        InputBridge.Instance = engine;
        return engine;
    }

    /// <summary>
    /// Copies the screen at the form's location, not the form's own buffer, so the form must be
    /// shown and not covered.
    /// </summary>
    static Bitmap Screenshot(Form form)
    {
        var shot = new Bitmap(form.Width, form.Height);
        using (Graphics g = Graphics.FromImage(shot))
            g.CopyFromScreen(form.Location, Point.Empty, form.Size);
        return shot;
    }

    /// <summary>
    /// Makes the protected click handler callable, with x fixed at 40 and a chosen y.
    /// </summary>
    class ClickablePopupMenu : PopupMenu
    {
        public void LeftClick(int y) { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 40, y, 0)); }
    }

    [Fact]
    public void CandidateWindowSendsClickedLabelTurnsPagesAndPaintsEngineColours()
    {
        EngineStandIn engine = Engine();
        // The decoded values are stored as they are, and the highlight value is a decoded prefix
        // followed by Blue's ARGB integer.
        engine.Settings[BackgroundColorKey] = StringDecoder.Decode("ᓀᓑᓒᓝᓎ");
        engine.Settings[HighlightColorKey] = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒉ") + Color.Blue.ToArgb();
        var menu = new ClickablePopupMenu();
        menu.SetItems(new[] { "alpha", "beta", "gamma" });
        menu.SetLabels(new[] { "q1", "w2", "e3" });
        menu.SetPageInfo(1, 3);
        menu.MoveTo(100, 100);
        menu.ShowOverlay();
        menu.Redraw();
        Region region = menu.Region;

        // The test assumes a 20-pixel top band, then VisibleCount item rows and one more row of
        // the same height. For example, with Height 100 and VisibleCount 3, row is 80 / 4 = 20,
        // and y = 70 falls in the middle of the third item.
        int row = (menu.Height - 20) / (menu.VisibleCount + 1);
        // Clicking the third item, labelled "e3", is expected to send the label's first character,
        // 'e'.
        menu.LeftClick(20 + 2 * row + row / 2);
        // Per the assertion below, a click in the top band turns to the previous page.
        menu.LeftClick(5);
        // Per the assertion below, the row after the last item turns to the next page.
        menu.LeftClick(20 + 3 * row + row / 2);
        Assert.Equal(new[] { "sendChar e", "gotoPrevPage", "gotoNextPage" }, engine.Calls);

        menu.Redraw();
        // With nothing changed, a second redraw must keep the same Region object.
        Assert.Same(region, menu.Region);
        using (Bitmap shot = Screenshot(menu))
        {
            // The first row, which was not clicked, is expected to be white near the right edge,
            // and the clicked third row is expected to be in the configured highlight colour.
            Assert.Equal(Color.White.ToArgb(), shot.GetPixel(menu.Width - 5, 20 + row / 2).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(menu.Width - 12, 20 + 2 * row + row / 2).ToArgb());
        }
        menu.Dispose();
    }

    [Fact]
    public void KeyboardSendsBottomCaptionHidesOnCloseAndFollowsTheCursorWhenSet()
    {
        EngineStandIn engine = Engine();
        var keyboard = new KeyboardPopup();
        keyboard.SetWindowState();
        Assert.True(keyboard.Visible);

        // Clicking a key must send its BottomText, cancel the waiting state and hide the keyboard.
        CaptionedButton key = keyboard.Controls.OfType<CaptionedButton>().First();
        key.PerformClick();
        Assert.Equal(new[] { "sendString " + key.BottomText, "cancelPunctuationKeyboardWaitingState" }, engine.Calls);
        Assert.False(keyboard.Visible);

        keyboard.SetWindowState();
        // Close only hides the keyboard, so the same instance can be shown again.
        keyboard.Close();
        Assert.False(keyboard.Visible);
        Assert.False(keyboard.IsDisposed);

        Point before = keyboard.Location;
        keyboard.MoveTo(200, 300);
        // Without the follow-cursor setting, MoveTo leaves the keyboard where it is.
        Assert.Equal(before, keyboard.Location);
        engine.Settings[FollowCursorKey] = "true";
        keyboard.MoveTo(200, 300);
        Assert.Equal(new Point(200, 300), keyboard.Location);
        keyboard.Dispose();
    }

    /// <summary>
    /// The pad takes the engine in its constructor. ShowOverlay is called through OverlayForm, the
    /// same way the example program does.
    /// </summary>
    static SymbolPadForm ShownPad(EngineStandIn engine)
    {
        var pad = new SymbolPadForm(engine);
        ((OverlayForm)pad).ShowOverlay();
        return pad;
    }

    static List<Control> Pages(SymbolPadForm pad)
    {
        // Expects exactly one Panel, whose children are the pages in category order; Single throws
        // otherwise.
        return pad.Controls.OfType<Panel>().Single().Controls.Cast<Control>().ToList();
    }

    static ToolStripItemCollection Categories(SymbolPadForm pad)
    {
        // The first item of the pad's single ToolStrip is the category drop-down.
        return ((ToolStripDropDownButton)pad.Controls.OfType<ToolStrip>().Single().Items[0]).DropDownItems;
    }

    [Fact]
    public void SymbolPadShowsEngineTablesRemembersItsPageSendsSymbolsAndHidesOnClose()
    {
        EngineStandIn engine = Engine();
        SymbolPadForm pad = ShownPad(engine);
        // Symbol categories come first and message categories after them, each in the engine's
        // order.
        Assert.Equal(new[] { "Arrows", "Maths", "Greetings", "Mine" }, Categories(pad).Cast<ToolStripItem>().Select(item => item.Text));
        Assert.Equal(new[] { "←", "→", "↑" }, Pages(pad)[0].Controls.Cast<Control>().Select(button => button.Text));
        Assert.IsType<CannedMessagePanel>(Pages(pad)[3]);
        Assert.True(Pages(pad)[0].Visible);
        Assert.Equal(pad.ClientSize, pad.Controls.OfType<Panel>().Single().Size);
        Assert.Equal(Pages(pad)[0].Width, pad.ClientSize.Width);

        Categories(pad)[1].PerformClick();
        Assert.Equal(new[] { false, true, false, false }, Pages(pad).Select(page => page.Visible));
        // Choosing a category shows only its page and stores that page's Name under PageKey.
        Assert.Equal(Pages(pad)[1].Name, engine.Settings[PageKey]);
        ((Button)Pages(pad)[1].Controls[1]).PerformClick();
        Assert.Equal(new[] { "sendString ×" }, engine.Calls);

        pad.Close();
        Assert.False(pad.Visible);
        Assert.False(pad.IsDisposed);
        // The engine was passed in as the status bar, so closing the pad notifies it.
        Assert.Equal("updateMenuActiveStatus", engine.Calls.Last());
        pad.Dispose();

        SymbolPadForm again = ShownPad(engine);
        // A new pad opens on the page stored earlier.
        Assert.Equal(new[] { false, true, false, false }, Pages(again).Select(page => page.Visible));
        again.Dispose();

        // A stored name that matches no page falls back to the first page.
        engine.Settings[PageKey] = "no such page";
        SymbolPadForm fallback = ShownPad(engine);
        Assert.True(Pages(fallback)[0].Visible);
        fallback.Dispose();
    }

    [Fact]
    public void CannedMessagesSendTheValueSkipEmptyOnesAndEditShowsOnTheLastPageAlone()
    {
        EngineStandIn engine = Engine();
        SymbolPadForm pad = ShownPad(engine);
        Categories(pad)[2].PerformClick();
        Control panel = Pages(pad)[2];
        Button send = panel.Controls.OfType<Button>().Single(button => button.Name == "btnSend");
        // The edit button stays hidden because Greetings is not the last message page.
        Assert.False(panel.Controls.OfType<Button>().Single(button => button.Name == "btnEditor").Visible);

        // The first click sends the message selected at start; after the selection moves to
        // "blank", the click sends nothing because its value is empty.
        send.PerformClick();
        panel.Controls.OfType<ListBox>().Single().SelectedIndex = 1;
        send.PerformClick();
        Assert.Equal(new[] { "sendString Hello there" }, engine.Calls);

        Categories(pad)[3].PerformClick();
        Button edit = Pages(pad)[3].Controls.OfType<Button>().Single(button => button.Name == "btnEditor");
        Assert.True(edit.Visible);
        // No editor is on the test's PATH: the click opens nothing and leaves no exception unhandled,
        // which would end the program.
        CannedMessageSettings.Instance = new CannedMessageSettings("canned-messages.txt");
        object unhandled = null;
        System.UnhandledExceptionEventHandler record = (sender, e) => unhandled = e.ExceptionObject;
        System.AppDomain.CurrentDomain.UnhandledException += record;
        edit.PerformClick();
        // The pause gives a failure raised after the click time to reach the handler before the
        // handler is removed.
        System.Threading.Thread.Sleep(500);
        System.AppDomain.CurrentDomain.UnhandledException -= record;
        Assert.Null(unhandled);
        pad.Dispose();
    }

    [Fact]
    public void TooltipFitsItsTextAndOverlayMoveToStaysOnScreen()
    {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        var tip = new Tooltip();
        tip.SetText("a line of tooltip text");
        tip.MoveTo(area.Right - 5, area.Bottom - 5);
        tip.ShowOverlay();
        tip.Refresh();
        using (Graphics g = tip.CreateGraphics())
        {
            SizeF text = g.MeasureString(tip.Text, tip.Font);
            // The tooltip must be exactly its measured text plus 4 pixels in each direction.
            Assert.Equal(new Size((int)text.Width + 4, (int)text.Height + 4), tip.Size);
        }
        // The tooltip was placed 5 pixels from the bottom-right corner, yet it must still lie
        // wholly inside the working area.
        Assert.True(area.Contains(tip.Bounds), tip.Bounds.ToString());
        tip.Dispose();

        var overlay = new OverlayForm();
        overlay.MoveTo(-50, -20);
        // Negative coordinates are clamped to the origin.
        Assert.Equal(Point.Empty, overlay.Location);
        overlay.MoveTo(area.Right + 500, area.Bottom + 500);
        // A point far past the corner is expected to land 10 pixels inside the working area's
        // right and bottom edges.
        Assert.Equal(new Point(area.Right - 10, area.Bottom - 10), overlay.Location);
        overlay.Dispose();
    }

    [Fact]
    public void KeyboardAndCandidateWindowStayOnScreenNearItsEdges()
    {
        EngineStandIn engine = Engine();
        // Follow-cursor is turned on so that MoveTo actually moves the keyboard.
        engine.Settings[FollowCursorKey] = "true";
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        var keyboard = new KeyboardPopup();
        keyboard.MoveTo(area.Right - 5, area.Bottom - 5);
        Assert.True(area.Contains(keyboard.Bounds), keyboard.Bounds.ToString());
        keyboard.Dispose();

        var menu = new PopupMenu();
        menu.SetItems(new[] { "alpha", "beta" });
        menu.MoveTo(area.Right - 5, area.Bottom - 5);
        menu.ShowOverlay();
        menu.Redraw();
        Assert.True(area.Contains(menu.Bounds), menu.Bounds.ToString());
        // An empty item list hides the menu.
        menu.SetItems(new string[0]);
        Assert.False(menu.Visible);
        menu.Dispose();
    }

    [Fact]
    public void WithoutAnEngineTheWindowsSendNothingAndKeepWorking()
    {
        // With no engine installed, a key click still hides the keyboard and throws nothing.
        InputBridge.Instance = null;
        var keyboard = new KeyboardPopup();
        keyboard.SetWindowState();
        keyboard.Controls.OfType<CaptionedButton>().First().PerformClick();
        Assert.False(keyboard.Visible);
        keyboard.Dispose();

        // A separate engine with empty tables, used only as the status bar, shows that no pages
        // are built and that closing reports only the status-bar call.
        var statusBar = new EngineStandIn(new List<Page>(), new List<MessagePage>());
        SymbolPadForm pad = ShownPad(statusBar);
        Assert.Empty(Pages(pad));
        pad.Close();
        Assert.Equal(new[] { "updateMenuActiveStatus" }, statusBar.Calls);
        pad.Dispose();
    }

    [Fact]
    public void NoFocusControlsShowWithoutActivation()
    {
        var button = new NoFocusButton();
        var contextMenu = new NonActivatingContextMenu();
        var dropDown = new NonActivatingDropDownMenu();
        var toolStrip = new NonActivatingToolStrip();
        // The tool strip starts with no handle, so ShowWithoutActivation must work before a handle
        // exists.
        Assert.False(toolStrip.IsHandleCreated);
        button.ShowWithoutActivation();
        contextMenu.ShowWithoutActivation();
        dropDown.ShowWithoutActivation();
        toolStrip.ShowWithoutActivation();
        Assert.True(button.Visible);
        Assert.True(contextMenu.Visible);
        Assert.True(dropDown.Visible);
        Assert.True(toolStrip.Visible);
        contextMenu.Dispose();
        dropDown.Dispose();
        toolStrip.Dispose();
        button.Dispose();
    }
}
