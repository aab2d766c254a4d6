using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>One additive layer inside a looping sound effect.</summary>
/// <param name="Clip">Decoded loop clip.</param>
/// <param name="LoopStart">Position in the clip where the loop starts.</param>
public sealed partial record InstalledLoopingSoundEffectLayer(
    AudioClipFile Clip,
    long LoopStart) : IStateGraphNode;
