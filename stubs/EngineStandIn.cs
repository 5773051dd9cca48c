// Stand-in for the input-method engine that hosts these windows, for the tests and the example.
// Its settings are a dictionary, its symbol and canned-message tables are the ones its maker hands
// it, and every text, key, page move, waiting-state cancel and status-bar call it gets is kept in
// Calls, in order, and printed as one line to standard output.
using System;
using System.Collections.Generic;

public class EngineStandIn : InputBridge, StatusBarHost
{
    public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
    public readonly List<string> Calls = new List<string>();

    private readonly List<KeyValuePair<string, List<string>>> symbols;
    private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> cannedMessages;

    public EngineStandIn(List<KeyValuePair<string, List<string>>> symbols,
        List<KeyValuePair<string, List<KeyValuePair<string, string>>>> cannedMessages)
    {
        this.symbols = symbols;
        this.cannedMessages = cannedMessages;
    }

    private void Keep(string call)
    {
        Calls.Add(call);
        Console.WriteLine(call);
    }

    public override void sendString(string text) { Keep("sendString " + text); }
    public override void sendChar(char c) { Keep("sendChar " + c); }
    public override void gotoPrevPage() { Keep("gotoPrevPage"); }
    public override void gotoNextPage() { Keep("gotoNextPage"); }
    public override void cancelPunctuationKeyboardWaitingState() { Keep("cancelPunctuationKeyboardWaitingState"); }
    public void updateMenuActiveStatus() { Keep("updateMenuActiveStatus"); }

    public override bool hasLoaderConfigKey(string key) { return Settings.ContainsKey(key); }
    public override string stringValueForLoaderConfigKey(string key) { return Settings[key]; }
    public override bool isLoaderConfigKeyTrue(string key) { return hasLoaderConfigKey(key) && Settings[key] == "true"; }
    public override void setLoaderConfigKeyStringValue(string key, string value) { Settings[key] = value; }

    public override List<string> symbolButtonCategories()
    {
        return symbols.ConvertAll(page => page.Key);
    }

    public override List<string> symbolButtonsOfCategory(int index)
    {
        return symbols[index].Value;
    }

    public override List<string> cannedMessageCategories()
    {
        return cannedMessages.ConvertAll(page => page.Key);
    }

    public override List<KeyValuePair<string, string>> cannedMessagesOfCategory(int index)
    {
        return cannedMessages[index].Value;
    }
}
