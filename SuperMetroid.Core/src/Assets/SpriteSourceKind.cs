namespace SuperMetroid.Core.Assets;

/// <summary>
/// What drew a sprite, which decides how the frame shades it: Samus's own colour sources, the
/// group-shaded escape timer, or any other sprite. Samus's body and her echoes are the normal and
/// old Samus sources under the names her presentation gives them.
/// </summary>
public enum SpriteSourceKind
{
    SamusGrappleFlare,
    SamusGrappleRope,
    SamusGrappleEndpoint,
    NormalSamus,
    OldSamus,
    RidleyWings,
    RidleyTail,
    MotherBrainBrain,
    MotherBrainNeck,
    SamusChargeFlare,
    SamusBomb,
    SamusProjectileTrail,
    SamusHitBurst,
    SamusProjectile,
    SamusAtmosphere,
    SamusArmCannon,
    SamusDeathExplosion,
    CeresBaby,
    EscapeTimer,
    Enemy,
    CeresElevatorArrival,
    CeresDoorOverlay,
    FrontendScreen,
    EnemyProjectile,
    DeadTorizoSandHeap,
    RoomEffectActor,

    Samus = NormalSamus,
    SamusEcho = OldSamus,
}
