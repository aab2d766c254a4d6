using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

internal sealed partial record SamusMovementTypeDefinition(
    SamusMomentumResponse NoTransitionResponse,
    SamusBombJumpSetup BombJump,
    Abilities.XrayPosture Xray,
    WaterSplashKind Splash,
    GrappleFiringResponse GrappleFiring,
    SamusHudSelectionMode HudSelection,
    SamusKnockbackResponse Knockback,
    SamusNoTransitionSetup NoTransitionSetup,
    SamusPoseMovement PoseMovement,
    bool SilencesItemSelection = false,
    bool SpinSoundEndsOnDeath = false) : IStateGraphNode
{
}
