/// <summary>
/// Canned-message settings that the hosting program sets: where the user's own canned-message
/// file is.
/// </summary>
public class CannedMessageSettings
{
    public static CannedMessageSettings Instance;

    private string userPath;

    public CannedMessageSettings(string userFreeCannedMessagePath)
    {
        this.userPath = userFreeCannedMessagePath;
    }

    public string userFreeCannedMessagePath()
    {
        return this.userPath;
    }
}
