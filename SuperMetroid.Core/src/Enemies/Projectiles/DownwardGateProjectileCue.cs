using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// What a step of the downward gate projectile's flight tells its owner.
/// </summary>
[StateGraph]
internal abstract partial record DownwardGateProjectileCue
{
    /// <summary>
    /// The flight sets the projectile's vertical velocity.
    /// </summary>
    /// <param name="YVelocity">The value it sets.</param>
    [StateGraph]
    internal sealed partial record SetYVelocity(SignedEightEight YVelocity) : DownwardGateProjectileCue;

    /// <summary>
    /// The flight carries out something the owner acts on.
    /// </summary>
    /// <param name="Kind">What it carries out.</param>
    [StateGraph]
    internal sealed partial record Signal(Rooms.RoomObjects.DownwardGateProjectileCueKind Kind) : DownwardGateProjectileCue;
}
