using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>One data-provided retail death-fade palette frame.</summary>
[StateGraph]
internal sealed partial record MotherBrainDeathFadeStage(
    [StateGraph]
    RgbColor[] Body,
    [StateGraph]
    RgbColor[] Legs)
    : IStateGraphNode;
