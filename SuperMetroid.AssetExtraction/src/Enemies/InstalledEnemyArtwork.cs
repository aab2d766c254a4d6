/*
 * Holds validated enemy frame displays, Kraid eye colours and a directory identity, set once by
 * the internal constructor and then read-only.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

public sealed partial class InstalledEnemyArtwork : IStateGraphNode
{
    internal InstalledEnemyArtwork(
        EnemyFrameDisplays frameDisplays,
        KraidEyeColours kraidEyes,
        string directoryIdentity)
    {
        FrameDisplays = Ensure.NotNull(frameDisplays);
        KraidEyes = Ensure.NotNull(kraidEyes);
        // Rejects null, empty or whitespace-only identities, so the property below always holds
        // visible text.
        ArgumentException.ThrowIfNullOrWhiteSpace(directoryIdentity);
        DirectoryIdentity = directoryIdentity;
    }

    public EnemyFrameDisplays FrameDisplays { get; }
    public KraidEyeColours KraidEyes { get; }
    public string DirectoryIdentity { get; }
}
