namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// The samus death flash segment: Flash.
/// </summary>
public enum SamusDeathFlashSegment
{
    Flash,
}
