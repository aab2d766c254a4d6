namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The palette of a hurt flash: the hurt flash, or the intro's gray flash.
/// </summary>
public enum SamusHurtColorVariant
{
    Hurt,
    Intro,
    HurtFlash = Hurt,
    GrayFlash = Intro,
}
