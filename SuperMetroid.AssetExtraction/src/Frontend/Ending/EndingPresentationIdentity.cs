namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using EndingArtwork = SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>Identities for installed ending presentation dependencies.</summary>
public static partial class EndingPresentationIdentity
{
    /// <summary>Create the exact installed-content-to-model identity set.</summary>
#pragma warning disable CA1859
    public static IReadOnlyDictionary<string, string> Create(
        EndingArtwork.EndingBackdrops backdrops) => new Dictionary<string, string>(
        StringComparer.Ordinal)
    {
        ["ending-backdrops"] = backdrops.ContentIdentity
    };
#pragma warning restore CA1859
}
