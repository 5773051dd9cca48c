/// <summary>
/// The hosting program's status bar, told when the symbol pad is closed.
/// </summary>
public interface StatusBarHost
{
    void updateMenuActiveStatus();
}
