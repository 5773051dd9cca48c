/*
 * Sets up an example session for the input-method windows and then runs a message loop. It first
 * makes sure a user canned-message file exists and registers its path in CannedMessageSettings. It
 * builds an EngineStandIn from fixed symbol pages and message pages, where the last message page
 * comes from that file. It publishes the engine as InputBridge.Instance, because the windows look
 * the engine up there. Then it shows the candidate menu, the keyboard, the symbol pad and a
 * tooltip.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Does the hosting input method's part: hands the windows an engine (the stand-in, which prints
/// all that the windows send) and the canned-message settings, then shows every window.
/// </summary>
static class Program
{
    static void Main()
    {
        // The file lives in the temp folder and is seeded with two lines only when it is missing,
        // so edits made to it survive later runs.
        string userFile = Path.Combine(Path.GetTempPath(), "canned-messages.txt");
        if (!File.Exists(userFile))
            File.WriteAllLines(userFile, new[] { "On my way!", "Talk to you later." });
        CannedMessageSettings.Instance = new CannedMessageSettings(userFile);

        // Each line of the file becomes one message whose label and sent text are the same line.
        var ownMessages = new List<KeyValuePair<string, string>>();
        foreach (string line in File.ReadAllLines(userFile))
            ownMessages.Add(new KeyValuePair<string, string>(line, line));
        var engine = new EngineStandIn(
            new List<KeyValuePair<string, List<string>>> {
                new KeyValuePair<string, List<string>>("Arrows", new List<string> { "←", "↑", "→", "↓", "↔", "↕" }),
                new KeyValuePair<string, List<string>>("Maths", new List<string> { "±", "×", "÷", "≠", "≤", "≥", "∞", "√", "∑", "π", "°" }) },
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>> {
                new KeyValuePair<string, List<KeyValuePair<string, string>>>("Greetings", new List<KeyValuePair<string, string>> {
                    new KeyValuePair<string, string>("Hello", "Hello, how are you?"),
                    new KeyValuePair<string, string>("Thanks", "Thank you very much!") }),
                new KeyValuePair<string, List<KeyValuePair<string, string>>>("My messages", ownMessages) });
        // This must be set before any window is created, since the windows read the engine from
        // this static field.
        InputBridge.Instance = engine;

        var candidates = new PopupMenu();
        candidates.SetItems(new[] { "apple", "apricot", "avocado", "banana" });
        candidates.SetTitle("Candidates");
        // The menu is marked as page 1 of 2.
        candidates.SetPageInfo(1, 2);
        candidates.MoveTo(40, 40);
        candidates.ShowOverlay();

        var keyboard = new KeyboardPopup();
        // Per the window tests, this call makes the keyboard visible.
        keyboard.SetWindowState();

        var symbolPad = new SymbolPadForm(engine);
        symbolPad.MoveTo(300, 420);
        ((OverlayForm)symbolPad).ShowOverlay();

        var tooltip = new Tooltip();
        tooltip.SetText("A tooltip: the windows print what they send in the terminal.");
        tooltip.MoveTo(300, 40);
        tooltip.ShowOverlay();

        // There is no main form, so closing the windows does not end the loop; it runs until
        // Application.Exit is called.
        Application.Run();
    }
}
