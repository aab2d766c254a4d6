/*
 * Checks that every reaction the X-ray reveal visuals draw can be decoded from some tileset
 * behaviour byte. For each drawn reaction it scans every area and every byte value the codec
 * knows. It keeps any reaction no scan reproduces, and that list must be empty.
 */
using SuperMetroid.AssetExtraction;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Tests.AssetExtraction;

public class XrayRevealVisualFileTests
{
    /// <summary>The install looks each revealing block up in the cartridge by the tileset byte its reaction decodes from.</summary>
    [Fact]
    public void EveryReactionTheScopeDrawsIsDecodedFromSomeTilesetByte()
    {
        // Picks the reading of one family out of a decoded byte. Only the shootable reading is
        // always there; each other family gives null when the byte has none. Any family not listed
        // falls to grapple.
        static BlockReaction? In(RoomBlockReadings readings, BlockReactionFamily family) => family switch
        {
            BlockReactionFamily.Shootable => BlockReaction.Of(readings.Shootable),
            BlockReactionFamily.Bombable => readings.Bombable is { } bombable ? BlockReaction.Of(bombable) : null,
            BlockReactionFamily.Special => readings.Special is { } special ? BlockReaction.Of(special) : null,
            BlockReactionFamily.SpecialAir => readings.SpecialAir is { } air ? BlockReaction.Of(air) : null,
            BlockReactionFamily.Spike => readings.Spike is { } spike ? BlockReaction.Of(spike) : null,
            _ => readings.Grapple is { } grapple ? BlockReaction.Of(grapple) : null,
        };

        // Drawn entries with no reaction are skipped, and failures are kept as text so the
        // assertion names them.
        var undecoded = XrayRevealVisualFiles.Drawn()
            .Where(drawn => drawn.Reaction is { } reaction && !AreaIds.All.Any(area => Enumerable.Range(0, RoomBlockBehaviorCodec.ByteCount)
                .Any(value => In(RoomBlockBehaviorCodec.ReadingsOf(area, value), reaction.Family) == reaction)))
            .Select(drawn => drawn.Reaction!.ToString());

        Assert.Empty(undecoded);
    }
}
