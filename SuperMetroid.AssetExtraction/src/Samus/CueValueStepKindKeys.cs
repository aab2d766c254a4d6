using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Durable names of <see cref="SamusOverreadDocument.CueValueStepKind"/>.</summary>
internal static partial class CueValueStepKindKeys
{
    /// <summary>Every member's name.</summary>
    internal static InstalledKeys<SamusOverreadDocument.CueValueStepKind> Installed { get; } = new(
        new Dictionary<SamusOverreadDocument.CueValueStepKind, string>
        {
            [SamusOverreadDocument.CueValueStepKind.Delay] = "Delay",
            [SamusOverreadDocument.CueValueStepKind.Hold] = "Hold",
            [SamusOverreadDocument.CueValueStepKind.LoopUnlessLowEnergy] = "LoopUnlessLowEnergy",
            [SamusOverreadDocument.CueValueStepKind.InstallDrainedFall] = "InstallDrainedFall",
            [SamusOverreadDocument.CueValueStepKind.TurnTransition] = "TurnTransition",
            [SamusOverreadDocument.CueValueStepKind.ItemAirborneTransition] = "ItemAirborneTransition",
            [SamusOverreadDocument.CueValueStepKind.VerticalSpeedTransition] = "VerticalSpeedTransition",
            [SamusOverreadDocument.CueValueStepKind.WallJumpSelect] = "WallJumpSelect",
            [SamusOverreadDocument.CueValueStepKind.ItemTransition] = "ItemTransition",
            [SamusOverreadDocument.CueValueStepKind.Transition] = "Transition",
            [SamusOverreadDocument.CueValueStepKind.Repeat] = "Repeat",
            [SamusOverreadDocument.CueValueStepKind.Restart] = "Restart",
        });
}
