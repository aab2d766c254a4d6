#nullable enable
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis
{
    /// <summary>
    /// One synthesis step: the operation and its byte arguments, in the given order.
    /// </summary>
    public sealed partial record AudioSoundInstructionMetadata(AudioSoundOperation Operation, IReadOnlyList<byte> Arguments);
}
