/*
 * Builds Phantoon's fixed collision data: contact hitboxes for the body, eye and tentacles,
 * grouped into per-hit-area component sets that ComponentsAt looks up, plus the set of part frames
 * with no hitbox. Every box uses the touch and shot reactions except the solidifying centre point,
 * which ignores both.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Whole-box hitboxes mirrored from every original Phantoon hitbox routine,
/// including each one's fixed bleed toward the unused high side. Disasm:
/// bank_A7.asm:4905-5058.
/// </summary>
internal static partial class PhantoonCollisionDefinitions
{
    internal const int BodyHalfWidth = 33;
    internal const int EyeHalfWidth = 9;
    internal const int CenterTentacleHalfWidth = 12;
    internal const int SideTentacleInnerExtent = 16;
    internal const int SideTentacleOuterExtent = 23;

    /// <summary>
    /// Every box built here shares PhantoonReactions.Touch and Shot, so only the edges differ
    /// between parts.
    /// </summary>
    private static EnemyCollisionHitbox Contact(int left, int top, int right, int bottom) =>
        new(left, top, right, bottom, PhantoonReactions.Touch, PhantoonReactions.Shot);

    /// <summary>
    /// The right edge is halfWidth - 1, so the box covers 2 × halfWidth values with one more left
    /// of centre than right. For example, 33 gives -33..32, the $42 width noted on Body.
    /// </summary>
    private static EnemyCollisionHitbox Centered(int halfWidth, int top, int bottom) =>
        Contact(-halfWidth, top, halfWidth - 1, bottom);

    // Body: X $FFDF width $42. bank_A7.asm:4905-4945
    internal static readonly EnemyCollisionHitbox Body = Centered(BodyHalfWidth, -40, 40 + 16);

    // Eye: Y +$16; X $FFF7 width $12. bank_A7.asm:4947-4985
    internal static readonly EnemyCollisionHitbox Eye = Centered(EyeHalfWidth, 22, 22 + 17);

    // Side tentacles: X $FFE9/$0F.
    // bank_A7.asm:4987-5058
    internal static readonly EnemyCollisionHitbox LeftTentacle = Contact(-23, 52, -16, 52 + 19);
    internal static readonly EnemyCollisionHitbox RightTentacle = Contact(15, 53, 22, 53 + 17);
    internal static readonly EnemyCollisionHitbox CenterTentacle = Centered(CenterTentacleHalfWidth, 53, 53 + 16);

    internal static readonly EnemyCollisionHitbox[] FullBodyList =
    [
        Body,
        Eye,
        LeftTentacle,
        RightTentacle,
        CenterTentacle,
    ];

    internal static readonly EnemyCollisionHitbox[] EyeOnlyList = [Eye];

    /// <summary>
    /// A one-point box at PhantoonSolidifyingCentre.Centre whose touch and shot reactions are both
    /// Ignore, unlike every contact box above. AsImmutableArray wraps the new array without copying
    /// it.
    /// </summary>
    internal static readonly ImmutableArray<EnemyCollisionComponent> SolidifyingCentreComponents =
        ImmutableCollectionsMarshal.AsImmutableArray<EnemyCollisionComponent>(
        [
            new(Offset16<RoomPixels>.Zero,
            [
                new EnemyCollisionHitbox(
                    PhantoonSolidifyingCentre.Centre.X,
                    PhantoonSolidifyingCentre.Centre.Y,
                    PhantoonSolidifyingCentre.Centre.X,
                    PhantoonSolidifyingCentre.Centre.Y,
                    EnemyReaction.Ignore,
                    EnemyReaction.Ignore),
            ]),
        ]);

    internal static readonly ImmutableArray<EnemyCollisionComponent> NoComponents =
        ImmutableArray<EnemyCollisionComponent>.Empty;

    internal static readonly ImmutableArray<EnemyCollisionComponent> FullBodyComponents =
        ImmutableCollectionsMarshal.AsImmutableArray<EnemyCollisionComponent>(
        [
            new(Offset16<RoomPixels>.Zero, FullBodyList),
        ]);

    internal static readonly ImmutableArray<EnemyCollisionComponent> EyeOnlyComponents =
        ImmutableCollectionsMarshal.AsImmutableArray<EnemyCollisionComponent>(
        [
            new(Offset16<RoomPixels>.Zero, EyeOnlyList),
        ]);

    /// <summary>
    /// Covers three hit areas, and ComponentsAt indexes this map directly. Any other
    /// PhantoonBodyHitArea value throws rather than falling back to no components.
    /// </summary>
    internal static readonly Dictionary<PhantoonBodyHitArea, ImmutableArray<EnemyCollisionComponent>>
        HitAreaComponents = new()
        {
            [PhantoonBodyHitArea.SolidifyingCentre] = SolidifyingCentreComponents,
            [PhantoonBodyHitArea.WholeBody] = FullBodyComponents,
            [PhantoonBodyHitArea.EyeOnly] = EyeOnlyComponents,
        };

    /// <summary>
    /// Phantoon part frames drawn without their own hitbox. ComponentsAt returns NoComponents for
    /// these and throws for any non-body frame outside the set.
    /// </summary>
    internal static readonly IReadOnlySet<EnemyFrameId> PartsWithoutHitboxes = new HashSet<EnemyFrameId>
    {
        EnemyFrameId.PhantoonEyeClosed,
        EnemyFrameId.PhantoonEyeHalfOpen,
        EnemyFrameId.PhantoonEyeballCentered,
        EnemyFrameId.PhantoonEyeLookingUp,
        EnemyFrameId.PhantoonEyeLookingDown,
        EnemyFrameId.PhantoonEyeLookingLeft,
        EnemyFrameId.PhantoonEyeLookingRight,
        EnemyFrameId.PhantoonEyeLookingDownLeft,
        EnemyFrameId.PhantoonEyeLookingDownRight,
        EnemyFrameId.PhantoonEyeLookingUpLeft,
        EnemyFrameId.PhantoonEyeLookingUpRight,
        EnemyFrameId.PhantoonTentaclesNarrow,
        EnemyFrameId.PhantoonTentaclesSpreading,
        EnemyFrameId.PhantoonTentaclesSpread,
        EnemyFrameId.PhantoonMouthOpen,
        EnemyFrameId.PhantoonMouthHalfOpen,
        EnemyFrameId.PhantoonMouthNarrow,
    };
}
