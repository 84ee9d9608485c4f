/// <summary>
/// Whether the truck is being driven, or an end or pause screen is up.
/// </summary>
public enum gamestate
{
    play,
    nonplay
}
