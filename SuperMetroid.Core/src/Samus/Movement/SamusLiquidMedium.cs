namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// What Samus moves through: air (in no liquid), water, or lava or acid.
/// </summary>
public enum SamusLiquidMedium
{
    Air,
    Water,
    LavaOrAcid,
    NotInLiquid = Air,
}
