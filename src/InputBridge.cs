using System.Collections.Generic;

/// <summary>
/// The input-method engine that the windows send text to and read their settings from. The
/// hosting program sets Instance; while it is null the windows send nothing.
/// </summary>
public abstract class InputBridge
{
    public static InputBridge Instance;

    public abstract void sendString(string text);
    public abstract void sendChar(char c);
    public abstract void gotoPrevPage();
    public abstract void gotoNextPage();
    public abstract bool hasLoaderConfigKey(string key);
    public abstract string stringValueForLoaderConfigKey(string key);
    public abstract bool isLoaderConfigKeyTrue(string key);
    public abstract void setLoaderConfigKeyStringValue(string key, string value);
    public abstract List<string> symbolButtonCategories();
    public abstract List<string> symbolButtonsOfCategory(int index);
    public abstract List<string> cannedMessageCategories();
    public abstract List<KeyValuePair<string, string>> cannedMessagesOfCategory(int index);
    public abstract void cancelPunctuationKeyboardWaitingState();
}
