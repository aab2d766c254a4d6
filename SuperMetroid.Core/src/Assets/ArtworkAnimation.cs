using SuperMetroid.Core;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Section 14.17: names the frame list a timer actor draws, never an
/// address, because the entry that pointed at it is replaced.
/// </summary>
/// <param name="Name">
/// The installed name of the frame list (out of scope to transcribe).
/// </param>
public readonly partial record struct ArtworkAnimation([property: StateGraphArgument] string Name)
{
    /// <summary>
    /// Replaces the record's generated text, so interpolation and logging show the bare frame list
    /// name.
    /// </summary>
    public override string ToString() => Name;
}
