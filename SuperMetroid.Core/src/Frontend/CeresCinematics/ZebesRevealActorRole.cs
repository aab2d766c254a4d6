namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The actors of the Zebes reveal, each keyed in ZebesRevealActorRoleKeys. The later names are the
/// cartridge placement tables' names for the same actors, in the same order; the rear view is the
/// Japanese subtitle, which the reveal spawns last.
/// </summary>
public enum ZebesRevealActorRole
{
    Planet,
    StarsUpperLeft,
    StarsUpperRight,
    StarsLowerLeft,
    StarsLowerRight,
    Title,
    JapaneseSubtitle,

    LavaBoostReflection = Planet,
    BlueScreenSurface = StarsUpperLeft,
    BoostPlanet = StarsUpperRight,
    FireShower = StarsLowerLeft,
    SmallExplosion = StarsLowerRight,
    FireButterflies = Title,
    ClosingLightBeams = JapaneseSubtitle,
    RearView = JapaneseSubtitle,
}
