/*
 * Shows a floating pad of symbol buttons and canned-message panels, one page at a time, chosen
 * from a category drop-down. ShowOverlay rebuilds every page from InputBridge; each page goes into
 * symbolPanel together with a menu item whose Name and Tag equal the page's Name. It then restores
 * the page whose name was saved under a loader config key. Choosing a menu item shows the matching
 * page, resizes the form around it with its bottom edge held in place, and saves the page name.
 * Clicking a symbol sends its text through InputBridge, and a close by the user only hides the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

public class SymbolPadForm : OverlayForm
{
    /// <summary>
    /// Holds the form height before the latest page switch; SymbolSelectorMenu_Click uses it to
    /// move Top so that the bottom edge stays where it was.
    /// </summary>
    private int padHeight = 0;

    StatusBarHost statusBarHost;

    /// <summary>
    /// Set while ShowOverlay rebuilds the pages, so SetPageTag does not overwrite the saved page
    /// name while that page is being restored.
    /// </summary>
    bool isReloadingSymbols = false;
    System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel symbolPanel;
    private System.Windows.Forms.ToolStrip iconToolStrip;
    private System.Windows.Forms.ToolStripDropDownButton categoryDropDownButton;
    private NonActivatingDropDownMenu symbolSelectorMenu;

    public SymbolPadForm(StatusBarHost statusBarForm)
    {
        // This static Control property turns off the WinForms cross-thread access check for every
        // control in the process, not only for this form.
        CheckForIllegalCrossThreadCalls = false;
        InitializeLayout();
        this.statusBarHost = statusBarForm;
        this.FormClosing += new FormClosingEventHandler(SymbolPadForm_FormClosing);
        MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
        // Runs after the handlers are attached, so the first page is built and selected during
        // construction.
        ShowOverlay();
    }

    #region Functions

    public new void ShowOverlay()
    {
        // Pages and menu items are cleared and rebuilt, so each call reflects the bridge's current
        // categories.
        isReloadingSymbols = true;
        symbolPanel.Controls.Clear();
        symbolSelectorMenu.Items.Clear();
        // Symbol pages are added before phrase pages, to symbolPanel and to the menu in the same
        // order, so a page's index in symbolPanel.Controls is also the index of its menu item.
        CreateSymbolPages();
        CreateUserPhrasePages();
        // Captures the height before the first resize, so the restored page is anchored to the
        // current bottom edge.
        padHeight = Height;
        if (symbolSelectorMenu.Items.Count > 0)
        {
            int symbolPageIndex = GetPageIndex();
            if (symbolPageIndex >= symbolPanel.Controls.Count)
                symbolPageIndex = 0;
            symbolPanel.Controls[symbolPageIndex].Visible = true;
            // Calling the click handler directly applies the same check marks, visibility and
            // resizing as a user's choice. isReloadingSymbols is still true at this point, so the
            // tag is not written back.
            SymbolSelectorMenu_Click(symbolSelectorMenu.Items[symbolPageIndex], null);
        }
        isReloadingSymbols = false;
    }

    private void CreateSymbolPages()
    {
        InputBridge bridge = InputBridge.Instance;
        if (bridge != null)
        {
            // list first
            List<string> categories = bridge.symbolButtonCategories();
            if (categories.Count == 0)
                return;

            int symbolCategoryIndex = 0;
            foreach (string category in categories)
            {
                // create symbol container
                string symbolContainerName = StringDecoder.Decode("ᓙᒼᓢᓖᓋᓘᓕᒫᓞᓝᓝᓘᓗᓈ") + symbolCategoryIndex;
                // The same index serves as the name suffix and as the category argument, so page
                // names follow the bridge's category order.
                List<string> symbols = bridge.symbolButtonsOfCategory(symbolCategoryIndex);
                CreateSymbolPage(symbolContainerName, symbols.ToArray());
                // create symbol selector menu item
                ToolStripMenuItem symbolSelectorMenuItem = new ToolStripMenuItem();
                symbolSelectorMenuItem.Text = category;
                symbolSelectorMenuItem.Name = symbolContainerName;
                symbolSelectorMenuItem.Tag = symbolContainerName;
                symbolSelectorMenuItem.Click += new EventHandler(this.SymbolSelectorMenu_Click);
                symbolSelectorMenu.Items.Add(symbolSelectorMenuItem);
                symbolCategoryIndex++;
            }
        }
    }

    private int GetPageIndex()
    {
        InputBridge bridge = InputBridge.Instance;
        if (bridge != null)
        {
            // When no page has been saved yet, the first page is used.
            if (!bridge.hasLoaderConfigKey(StringDecoder.Decode("ᒵᓊᓜᓝᒼᓢᓖᓋᓘᓕᒽᓊᓋᓕᓎᒹᓊᓐᓎ")))
                return 0;

            string currentTag = bridge.stringValueForLoaderConfigKey(StringDecoder.Decode("ᒵᓊᓜᓝᒼᓢᓖᓋᓘᓕᒽᓊᓋᓕᓎᒹᓊᓐᓎ"));
            for (int i = 0; i < symbolPanel.Controls.Count; i++)
            {
                Control control = symbolPanel.Controls[i];
                // The saved value is a page Name; if no current page has that name, the loop ends
                // and 0 is returned.
                if (control.Name.Equals(currentTag))
                    return i;
            }
        }
        return 0;
    }

    private void SetPageTag(string tag)
    {
        // Skipped during rebuilds, so restoring the saved page does not rewrite it.
        if (isReloadingSymbols)
            return;
        InputBridge bridge = InputBridge.Instance;
        if (bridge != null)
        {
            bridge.setLoaderConfigKeyStringValue(StringDecoder.Decode("ᒵᓊᓜᓝᒼᓢᓖᓋᓘᓕᒽᓊᓋᓕᓎᒹᓊᓐᓎ"), tag);
        }
    }

    private void CreateUserPhrasePages()
    {
        InputBridge bridge = InputBridge.Instance;
        if (bridge != null)
        {
            // list first
            List<string> categories = bridge.cannedMessageCategories();
            if (categories.Count == 0)
                return;

            int symbolCategoryIndex = 0;
            foreach (string category in categories)
            {
                // create symbol container
                string symbolContainerName = StringDecoder.Decode("ᓙᒬᓊᓗᓗᓎᓍᒶᓎᓜᓜᓊᓐᓎᓈ") + symbolCategoryIndex;
                List<KeyValuePair<string, string>> cannedMessages = bridge.cannedMessagesOfCategory(symbolCategoryIndex);
                bool isLastOne = false;
                // Only the final phrase category is flagged, and CannedMessagePanel receives the
                // flag through setIsLastOne.
                if (symbolCategoryIndex == categories.Count - 1)
                    isLastOne = true;

                CreateUserPhrasePage(symbolContainerName, cannedMessages, isLastOne);
                // create symbol selector menu item
                ToolStripMenuItem symbolSelectorMenuItem = new ToolStripMenuItem();
                symbolSelectorMenuItem.Text = category;
                symbolSelectorMenuItem.Name = symbolContainerName;
                symbolSelectorMenuItem.Tag = symbolContainerName;
                symbolSelectorMenuItem.Click += new EventHandler(this.SymbolSelectorMenu_Click);
                symbolSelectorMenu.Items.Add(symbolSelectorMenuItem);
                symbolCategoryIndex++;
            }
        }

    }

    /// <summary>
    /// Hides the overlay and the category menu, then has the status bar host refresh its menu
    /// state; the closing handler calls this in place of closing the form.
    /// </summary>
    public void InitializeComponent()
    {
        base.HideOverlay();
        symbolSelectorMenu.Hide();
        statusBarHost.updateMenuActiveStatus();
    }

    private void CreateSymbolPage(string name, string[] symbols)
    {
        int symbolIndex = 0;
        // Each row holds ten 25-pixel buttons: 23 symbols give Ceiling(2.3) = 3 rows and a page
        // height of 3*25+15 = 90, and symbol index 22 lands at row 2, column 2, which is location
        // (50,50).
        double rowCount = Math.Ceiling((double)symbols.Length / 10);
        Panel symbolContainer = new Panel();
        symbolContainer.Name = name;
        // Forwarding MouseMove lets the pad be dragged from a page background as well as from the
        // form itself.
        symbolContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
        symbolContainer.Size = new System.Drawing.Size(250, (int)rowCount * 25 + 15);
        // The page sits just below the drop-down button and stays hidden until it is selected.
        symbolContainer.Location = new Point(0, categoryDropDownButton.Height + 5);
        symbolContainer.Visible = false;
        foreach (string symbol in symbols)
        {
            int row_i = symbolIndex / 10;
            int col_i = symbolIndex % 10;
            int Y = row_i * 25;
            int X = col_i * 25;

            Button button = new Button();
            button.Location = new System.Drawing.Point(X, Y);
            button.Size = new System.Drawing.Size(25, 25);
            button.TabIndex = 0;
            button.Text = symbol;
            button.UseVisualStyleBackColor = false;
            // ResolveFont keeps its choice after the first call, so later buttons reuse it without
            // enumerating fonts, though each button still gets its own Font object.
            button.Font = new Font(FontLocator.ResolveFont(), 10);
            button.Click += new System.EventHandler(this.symbolButton_Click);
            symbolContainer.Controls.Add(button);
            symbolIndex++;
        }

        symbolPanel.Controls.Add(symbolContainer);
    }

    private void CreateUserPhrasePage(string name, string[] messages, bool isLastOne)
    {
        CannedMessagePanel panel = new CannedMessagePanel();
        panel.Name = name;
        panel.LoadMessages(messages);
        panel.setIsLastOne(isLastOne);
        symbolPanel.Controls.Add(panel);
    }
    private void CreateUserPhrasePage(string name, List<KeyValuePair<string, string>> messages, bool isLastOne)
    {
        CannedMessagePanel panel = new CannedMessagePanel();
        panel.Name = name;
        panel.LoadMessages(messages);
        panel.setIsLastOne(isLastOne);
        symbolPanel.Controls.Add(panel);
    }
    private void symbolButton_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;

        // The button's caption is the symbol itself, and it is sent unchanged.
        string symbol = button.Text;

        InputBridge bridge = InputBridge.Instance;
        if (bridge != null)
            bridge.sendString(symbol);
    }

    private void SymbolSelectorMenu_Click(object sender, System.EventArgs e)
    {
        // change current container
        ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
        int currentSymbolPageHeight = 0;
        // Fixed vertical allowance in pixels, added to the drop-down height to size the form
        // around the page.
        int currentSymbolPagePaddingTop = 16;
        string selectedTag = menuItem.Tag.ToString();
        foreach (ToolStripMenuItem item in symbolSelectorMenu.Items)
        {
            item.CheckState = CheckState.Unchecked;
        }
        menuItem.CheckState = CheckState.Checked;
        categoryDropDownButton.Text = menuItem.Text;
        // Every page is hidden and only the one whose Name equals the item's Tag is shown; if none
        // matches, the height stays 0 and the form shrinks to the header.
        foreach (Control containerControl in symbolPanel.Controls)
        {
            containerControl.Visible = false;
            if (containerControl.Name.Equals(selectedTag))
            {
                containerControl.Visible = true;
                currentSymbolPageHeight = containerControl.Height;
            }
        }
        SetPageTag(selectedTag);
        // Moving Top by the change in height keeps the bottom edge fixed. Going from a 300-pixel
        // form to a 90-pixel page with a 25-pixel drop-down gives a new height of 90+25+16 = 131,
        // and Top moves down by 169.
        Top = Top + (padHeight - (currentSymbolPageHeight + categoryDropDownButton.Height + currentSymbolPagePaddingTop));
        Height = currentSymbolPageHeight + categoryDropDownButton.Height + currentSymbolPagePaddingTop;
        padHeight = Height;
    }


    void SymbolPadForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // Only closes started by the user are cancelled; other reasons, such as application exit
        // or Windows shutdown, close the form normally.
        if (e.CloseReason.Equals(CloseReason.UserClosing))
        {
            // Just hide self, don't close.
            e.Cancel = true;
            InitializeComponent();
        }
    }


    private void Form_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // With the left button held, releasing mouse capture and sending WM_NCLBUTTONDOWN with
        // HTCAPTION makes Windows start a title-bar drag, so dragging the form or a page moves the
        // window.
        if (e.Button.Equals(MouseButtons.Left))
        {
            NativeMethods.ReleaseCapture();
            NativeMethods.SendMessage(this.Handle, 0x00A1, 0x0002, 0);
        }
    }
    #endregion

    #region Windows Message handler

    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            // WM_SIZING and WM_MOVING carry a pointer to the proposed window rectangle in lParam.
            // While the form is visible, SetWindowPos places the window there at once, before
            // default handling. An insert-after of 0 (HWND_TOP) with flags 0 also brings the
            // window to the top of the z-order.
            case 0x0214:
            case 0x0216:
                if (Visible)
                {
                    NativeRect rect = (NativeRect)m.GetLParam(typeof(NativeRect));
                    NativeMethods.SetWindowPos(m.HWnd, (IntPtr)0, rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top, 0);
                }
                break;

        }
        base.WndProc(ref m);
    }
    #endregion

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);

    }

    private void InitializeLayout()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolPadForm));
        this.symbolPanel = new System.Windows.Forms.Panel();
        this.iconToolStrip = new System.Windows.Forms.ToolStrip();
        this.categoryDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.symbolSelectorMenu = new NonActivatingDropDownMenu(this.components);
        this.iconToolStrip.SuspendLayout();
        // Layout stays suspended while the controls are configured and is resumed with
        // PerformLayout at the end.
        this.SuspendLayout();
        // 
        // symbolPanel
        // 
        resources.ApplyResources(this.symbolPanel, StringDecoder.Decode("ᓞᓈᓙᓊᓗᓎᓕᒫᓞᓝᓝᓘᓗᓜ"));
        this.symbolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.symbolPanel.Name = StringDecoder.Decode("ᓞᓈᓙᓊᓗᓎᓕᒫᓞᓝᓝᓘᓗᓜ");
        // 
        // iconToolStrip
        // 
        this.iconToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.iconToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.categoryDropDownButton});
        resources.ApplyResources(this.iconToolStrip, StringDecoder.Decode("ᓞᓈᓝᓘᓘᓕᒼᓝᓛᓒᓙ"));
        this.iconToolStrip.Name = StringDecoder.Decode("ᓞᓈᓝᓘᓘᓕᒼᓝᓛᓒᓙ");
        this.iconToolStrip.ShowItemToolTips = false;
        // 
        // categoryDropDownButton
        // 
        resources.ApplyResources(this.categoryDropDownButton, StringDecoder.Decode("ᓞᓈᓜᓢᓖᓋᓘᓕᒵᓒᓜᓝ"));
        this.categoryDropDownButton.AutoToolTip = false;
        this.categoryDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        // The drop-down button opens symbolSelectorMenu, whose items ShowOverlay fills.
        this.categoryDropDownButton.DropDown = this.symbolSelectorMenu;
        this.categoryDropDownButton.Name = StringDecoder.Decode("ᓞᓈᓜᓢᓖᓋᓘᓕᒵᓒᓜᓝ");
        // 
        // symbolSelectorMenu
        // 
        this.symbolSelectorMenu.DropShadowEnabled = false;
        this.symbolSelectorMenu.Name = StringDecoder.Decode("ᓞᓈᒽᓘᓘᓕᒼᓝᓛᓒᓙᒭᓛᓘᓙᒭᓘᓠᓗ");
        this.symbolSelectorMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        resources.ApplyResources(this.symbolSelectorMenu, StringDecoder.Decode("ᓞᓈᒽᓘᓘᓕᒼᓝᓛᓒᓙᒭᓛᓘᓙᒭᓘᓠᓗ"));
        // 
        // SymbolPadForm
        // 
        resources.ApplyResources(this, StringDecoder.Decode("ᒍᓝᓑᓒᓜ"));
        // The 250-pixel client width matches the symbol pages, which are ten 25-pixel columns
        // wide.
        this.ClientSize = new System.Drawing.Size(250, 300);
        this.Controls.Add(this.iconToolStrip);
        this.Controls.Add(this.symbolPanel);
        // The form uses a fixed tool-window border with no minimize or maximize box;
        // SymbolSelectorMenu_Click later sets its height for each page.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒫᒲᒼᓢᓖᓋᓘᓕᒯᓘᓛᓖ");
        this.iconToolStrip.ResumeLayout(false);
        this.iconToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
