using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Source key values for the animation-segment instruction-library entries.
/// </summary>
internal static partial class SamusAnimationSegmentNameKeys
{
    /// <summary>Source labels for every installed animation-segment instruction.</summary>
    internal static InstalledKeys<SamusAnimationSegmentName> Installed { get; } =
        new(new Dictionary<SamusAnimationSegmentName, string>
        {
            [SamusAnimationSegmentName.Main] = nameof(SamusAnimationSegmentName.Main),
            [SamusAnimationSegmentName.Cycle] = nameof(SamusAnimationSegmentName.Cycle),
            [SamusAnimationSegmentName.Run] = nameof(SamusAnimationSegmentName.Run),
            [SamusAnimationSegmentName.SlowStride] = nameof(SamusAnimationSegmentName.SlowStride),
            [SamusAnimationSegmentName.StrideHold] = nameof(SamusAnimationSegmentName.StrideHold),
            [SamusAnimationSegmentName.RecoilHold] = nameof(SamusAnimationSegmentName.RecoilHold),
            [SamusAnimationSegmentName.RollHold] = nameof(SamusAnimationSegmentName.RollHold),
            [SamusAnimationSegmentName.Collapse] = nameof(SamusAnimationSegmentName.Collapse),
            [SamusAnimationSegmentName.Fall] = nameof(SamusAnimationSegmentName.Fall),
            [SamusAnimationSegmentName.Landing] = nameof(SamusAnimationSegmentName.Landing),
            [SamusAnimationSegmentName.Held] = nameof(SamusAnimationSegmentName.Held),
            [SamusAnimationSegmentName.HeldReturn] = nameof(SamusAnimationSegmentName.HeldReturn),
            [SamusAnimationSegmentName.StandUp] = nameof(SamusAnimationSegmentName.StandUp),
            [SamusAnimationSegmentName.FailedStand] = nameof(SamusAnimationSegmentName.FailedStand),
            [SamusAnimationSegmentName.FailedStandEnd] = nameof(SamusAnimationSegmentName.FailedStandEnd),
            [SamusAnimationSegmentName.Frozen] = nameof(SamusAnimationSegmentName.Frozen),
            [SamusAnimationSegmentName.Breathe] = nameof(SamusAnimationSegmentName.Breathe),
            [SamusAnimationSegmentName.LowEnergyBreathe] = nameof(SamusAnimationSegmentName.LowEnergyBreathe),
            [SamusAnimationSegmentName.FallStart] = nameof(SamusAnimationSegmentName.FallStart),
            [SamusAnimationSegmentName.SlowFall] = nameof(SamusAnimationSegmentName.SlowFall),
            [SamusAnimationSegmentName.FastFall] = nameof(SamusAnimationSegmentName.FastFall),
            [SamusAnimationSegmentName.FastFallHeld] = nameof(SamusAnimationSegmentName.FastFallHeld),
            [SamusAnimationSegmentName.Aim] = nameof(SamusAnimationSegmentName.Aim),
            [SamusAnimationSegmentName.AimHeld] = nameof(SamusAnimationSegmentName.AimHeld),
            [SamusAnimationSegmentName.Knockback] = nameof(SamusAnimationSegmentName.Knockback),
            [SamusAnimationSegmentName.Recoil] = nameof(SamusAnimationSegmentName.Recoil),
            [SamusAnimationSegmentName.Roll] = nameof(SamusAnimationSegmentName.Roll),
            [SamusAnimationSegmentName.SpinStart] = nameof(SamusAnimationSegmentName.SpinStart),
            [SamusAnimationSegmentName.Spin] = nameof(SamusAnimationSegmentName.Spin),
            [SamusAnimationSegmentName.WallJumpReady] = nameof(SamusAnimationSegmentName.WallJumpReady),
            [SamusAnimationSegmentName.Launch] = nameof(SamusAnimationSegmentName.Launch),
            [SamusAnimationSegmentName.OrdinarySpin] = nameof(SamusAnimationSegmentName.OrdinarySpin),
            [SamusAnimationSegmentName.SpaceJumpSpin] = nameof(SamusAnimationSegmentName.SpaceJumpSpin),
            [SamusAnimationSegmentName.ScrewAttackSpin] = nameof(SamusAnimationSegmentName.ScrewAttackSpin),
            [SamusAnimationSegmentName.Rise] = nameof(SamusAnimationSegmentName.Rise),
            [SamusAnimationSegmentName.Rising] = nameof(SamusAnimationSegmentName.Rising),
            [SamusAnimationSegmentName.Glow] = nameof(SamusAnimationSegmentName.Glow),
            [SamusAnimationSegmentName.Finish] = nameof(SamusAnimationSegmentName.Finish),
            [SamusAnimationSegmentName.Still] = nameof(SamusAnimationSegmentName.Still),
            [SamusAnimationSegmentName.Appearance] = nameof(SamusAnimationSegmentName.Appearance),
            [SamusAnimationSegmentName.AppearanceHeld] = nameof(SamusAnimationSegmentName.AppearanceHeld),
            [SamusAnimationSegmentName.FastRunDrag] = nameof(SamusAnimationSegmentName.FastRunDrag),
            [SamusAnimationSegmentName.AppearanceRun] = nameof(SamusAnimationSegmentName.AppearanceRun),
            [SamusAnimationSegmentName.SamusOpenedMidAir] = nameof(SamusAnimationSegmentName.SamusOpenedMidAir),
        });
}
