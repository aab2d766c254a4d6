namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// The samus whiteout segment: Brightening, Brightest.
/// </summary>
public enum SamusWhiteoutSegment
{
    Brightening,
    Brightest,
}
