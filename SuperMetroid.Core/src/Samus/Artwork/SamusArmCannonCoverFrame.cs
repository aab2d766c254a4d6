namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The opening stages of the arm cannon's cover, from slightly to fully open (the cartridge's frames 1 to 3).
/// </summary>
public enum SamusArmCannonCoverFrame
{
    SlightlyOpen,
    HalfOpen,
    FullyOpen,
    Ajar = SlightlyOpen,
    Hole = HalfOpen,
    Padlock = FullyOpen,
}
