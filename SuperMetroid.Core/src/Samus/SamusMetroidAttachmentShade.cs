namespace SuperMetroid.Core.Samus;

/// <summary>
/// The samus metroid attachment shade: Inactive, SpeedBoostNext, NormalSuitNext.
/// </summary>
public enum SamusMetroidAttachmentShade
{
    Inactive,
    SpeedBoostNext,
    NormalSuitNext,
}
