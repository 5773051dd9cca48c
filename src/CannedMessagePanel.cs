/// <summary>
/// A Windows Forms panel holds canned messages as key/value pairs, showing each key in a list box
/// and keeping the value to send. The messages list and the list box items are kept in step by
/// index, so a selected list box index picks the matching pair. Every load or add writes to both.
/// Double-clicking an entry or pressing Send passes the selected value to InputBridge's sendString.
/// The Edit button starts a thread that opens the file at userFreeCannedMessagePath in an external
/// editor.
/// </summary>
public class CannedMessagePanel : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListBox lst;
    private System.Windows.Forms.Button btnSend;
    private System.Windows.Forms.Button btnEditor;
    /// <summary>
    /// Public, but entries must stay aligned by index with lst.Items; changing it without the list
    /// box makes the double-click lookup pick the wrong value or nothing.
    /// </summary>
    public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> messages = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
    public CannedMessagePanel()
    {
        this.InitializeComponent();
    }
    public void LoadMessages(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> source)
    {
        // Both collections are cleared before refilling; if source is null, AddRange throws after
        // they are already emptied.
        this.messages.Clear();
        this.lst.Items.Clear();
        this.messages.AddRange(source);
        foreach (System.Collections.Generic.KeyValuePair<string, string> entry in this.messages)
        {
            this.lst.Items.Add(entry.Key);
        }
        // Preselecting the first entry lets Send work at once; on empty input SelectedIndex stays
        // -1 after the clear, which the send handler rejects.
        if (this.lst.Items.Count > 0)
        {
            this.lst.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Plain strings become pairs with equal key and value, so the shown text is exactly what gets
    /// sent.
    /// </summary>
    public void LoadMessages(System.Collections.Generic.List<string> source)
    {
        this.messages.Clear();
        this.lst.Items.Clear();
        System.Collections.Generic.KeyValuePair<string, string> keyValuePair;
        foreach (string current in source)
        {
            keyValuePair = new System.Collections.Generic.KeyValuePair<string, string>(current, current);
            this.messages.Add(keyValuePair);
            this.lst.Items.Add(current);
        }
        if (this.lst.Items.Count > 0)
        {
            this.lst.SelectedIndex = 0;
        }
    }
    public void LoadMessages(string[] source)
    {
        this.messages.Clear();
        this.lst.Items.Clear();
        System.Collections.Generic.KeyValuePair<string, string> keyValuePair;
        foreach (string current in source)
        {
            keyValuePair = new System.Collections.Generic.KeyValuePair<string, string>(current, current);
            this.messages.Add(keyValuePair);
            this.lst.Items.Add(current);
        }
        if (this.lst.Items.Count > 0)
        {
            this.lst.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Appends to the end without changing the current selection.
    /// </summary>
    public void AddMessage(System.Collections.Generic.KeyValuePair<string, string> item)
    {
        this.messages.Add(item);
        this.lst.Items.Add(item.Key);
    }
    public void AddMessage(string value)
    {
        System.Collections.Generic.KeyValuePair<string, string> item = new System.Collections.Generic.KeyValuePair<string, string>(value, value);
        this.messages.Add(item);
        this.lst.Items.Add(value);
    }
    private void CannedMessageDoubleClicked(object sender, System.EventArgs e)
    {
        // Rejects no selection (-1) and any index past messages, for example if messages was
        // cleared directly while the list box kept its items.
        if (this.lst.SelectedIndex < 0 || this.lst.SelectedIndex >= this.messages.Count)
        {
            return;
        }
        string value = this.messages[this.lst.SelectedIndex].Value;
        if (value == null || value.Length == 0)
        {
            return;
        }
        // With no InputBridge instance the message is dropped without notice.
        InputBridge inputBridge = InputBridge.Instance;
        if (inputBridge != null)
        {
            inputBridge.sendString(value);
        }
    }
    private void SendButtonClicked(object sender, System.EventArgs e)
    {
        // Send reuses the double-click path, so both act on the current selection the same way.
        this.CannedMessageDoubleClicked(sender, e);
    }
    public bool EditButtonVisible
    {
        get
        {
            return this.btnEditor.Visible;
        }
        set
        {
            this.btnEditor.Visible = value;
        }
    }
    /// <summary>
    /// The last canned-message page holds the user's own messages, so only it shows the Edit button.
    /// </summary>
    public void setIsLastOne(bool isLastOne)
    {
        this.EditButtonVisible = isLastOne;
    }
    private void openEditor()
    {
        // Runs on the worker thread from EditorButtonClicked; without a settings instance nothing
        // opens.
        CannedMessageSettings settings = CannedMessageSettings.Instance;
        if (settings != null)
        {
            string path = settings.userFreeCannedMessagePath();
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "notepad2.exe";
            // Quoting keeps a path with spaces as a single argument.
            process.StartInfo.Arguments = "\"" + path + "\"";
            try
            {
                process.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // The editor isn't installed or on the path: nothing is opened.
            }
            finally
            {
                // Disposing releases only this Process object; an editor that started keeps
                // running.
                process.Dispose();
            }
        }
    }
    private void EditorButtonClicked(object sender, System.EventArgs e)
    {
        try
        {
            // The editor is launched on a separate thread, so the UI does not wait on
            // Process.Start. This catch covers creating and starting that thread; openEditor
            // catches a failed start of the editor itself.
            System.Threading.ThreadStart start = new System.Threading.ThreadStart(this.openEditor);
            System.Threading.Thread thread = new System.Threading.Thread(start);
            thread.Start();
        }
        catch (System.Exception)
        {
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        // The base control is disposed after the designer components, in the usual Windows Forms
        // order.
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CannedMessagePanel));
        this.lst = new System.Windows.Forms.ListBox();
        this.btnSend = new System.Windows.Forms.Button();
        this.btnEditor = new System.Windows.Forms.Button();
        base.SuspendLayout();
        this.lst.AccessibleDescription = null;
        this.lst.AccessibleName = null;
        componentResourceManager.ApplyResources(this.lst, "lst");
        this.lst.BackgroundImage = null;
        this.lst.Name = "lst";
        this.lst.DoubleClick += new System.EventHandler(this.CannedMessageDoubleClicked);
        this.btnSend.AccessibleDescription = null;
        this.btnSend.AccessibleName = null;
        componentResourceManager.ApplyResources(this.btnSend, "btnSend");
        this.btnSend.BackgroundImage = null;
        this.btnSend.Font = null;
        this.btnSend.Name = "btnSend";
        this.btnSend.UseVisualStyleBackColor = true;
        this.btnSend.Click += new System.EventHandler(this.SendButtonClicked);
        this.btnEditor.AccessibleDescription = null;
        this.btnEditor.AccessibleName = null;
        componentResourceManager.ApplyResources(this.btnEditor, "btnEditor");
        this.btnEditor.BackgroundImage = null;
        this.btnEditor.Font = null;
        this.btnEditor.Name = "btnEditor";
        this.btnEditor.UseVisualStyleBackColor = true;
        this.btnEditor.Click += new System.EventHandler(this.EditorButtonClicked);
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        componentResourceManager.ApplyResources(this, "$this");
        this.BackgroundImage = null;
        this.Controls.Add(this.btnEditor);
        this.Controls.Add(this.btnSend);
        this.Controls.Add(this.lst);
        this.Font = null;
        this.MaximumSize = new System.Drawing.Size(250, 324);
        this.MinimumSize = new System.Drawing.Size(250, 276);
        this.Name = "CannedMessagePanel";
        base.ResumeLayout(false);
    }
}
