using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>The installed keys and the listed order of <see cref="CollectibleLook"/>.</summary>
internal static partial class CollectibleLookKeys
{
    /// <summary>
    /// Each look's key is its member name via nameof, so renaming a CollectibleLook member also
    /// changes its key.
    /// </summary>
    internal static InstalledKeys<CollectibleLook> Installed { get; } = new(new Dictionary<CollectibleLook, string>
    {
        [CollectibleLook.Primary] = nameof(CollectibleLook.Primary),
        [CollectibleLook.Alternate] = nameof(CollectibleLook.Alternate),
    });

    /// <summary>Primary first, then Alternate.</summary>
    internal static IReadOnlyList<CollectibleLook> ListedOrder { get; } =
    [
        CollectibleLook.Primary,
        CollectibleLook.Alternate,
    ];
}
