namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The actors of the Ceres rear view, each keyed in CeresRearViewActorRoleKeys. The later names
/// are the cartridge placement tables' names for the same actors, in the same order.
/// </summary>
public enum CeresRearViewActorRole
{
    LargeAsteroids,
    StationUnderAttack,
    SmallAsteroids,
    Vortex,
    RearStars,

    FloorFlash = LargeAsteroids,
    LightRay = StationUnderAttack,
    BothLightBeams = SmallAsteroids,
    FloorAnimation = Vortex,
    WingBackground = RearStars,
}
