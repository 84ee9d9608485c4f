/// <summary>
/// The screens that dumperscript.ShowDialog draws.
/// </summary>
public enum Dialogs
{
    Success,
    Crashed,
    TimeOver,
    Paused
}
