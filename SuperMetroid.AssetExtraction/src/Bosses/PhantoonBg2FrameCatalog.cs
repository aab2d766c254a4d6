using System.IO;

using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// The five LZ5 overlays from which the artwork pipeline assembles Phantoon's damage-state views.
/// A wrapper, not an alias.
/// </summary>
public sealed partial class PhantoonBg2FrameCatalog
{
    /// <summary>
    /// The five LZ5 overlays from which the artwork pipeline assembles Phantoon's damage-state
    /// views.
    /// </summary>
    internal EnemyBg2FrameCatalog Writes { get; }

    /// <summary>
    /// Private, so only Load creates a catalog and every instance has been through the contract
    /// check.
    /// </summary>
    PhantoonBg2FrameCatalog(EnemyBg2FrameCatalog frames)
    {
        Writes = frames;
    }

    /// <summary>
    /// Reads the five overlays and checks each one against Phantoon's fixed contract.
    /// </summary>
    public static PhantoonBg2FrameCatalog Load(Stream json)
    {
        // Five is the overlay count Phantoon's contract expects; the name labels this boss in the
        // shared loader.
        EnemyBg2FrameCatalog frames = EnemyBg2Frames.Load(
            json,
            PhantoonBg2FrameDefinitions.Frames,
            5,
            "Phantoon");

        return new PhantoonBg2FrameCatalog(frames);
    }
}
