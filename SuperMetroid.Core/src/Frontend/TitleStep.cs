namespace SuperMetroid.Core.Frontend;

/// <summary>
/// The title sequence's steps: starting it, then showing it.
/// </summary>
public enum TitleStep
{
    Starting,
    Showing,
}
