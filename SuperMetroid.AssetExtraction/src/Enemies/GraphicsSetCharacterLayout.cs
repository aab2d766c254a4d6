using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Where each member of one room enemy graphics set sits in the enemy tile area, and the
/// character index each member's tiles start at.
/// </summary>
internal sealed partial class GraphicsSetCharacterLayout
{
    /// <summary>
    /// The most members a room's enemy graphics can hold.
    /// </summary>
    internal const int MaximumMembers = 4;

    /// <summary>
    /// The size of one fixed staging block in the enemy tile area.
    /// </summary>
    private const int StagingBlockByteCount = 512;

    private const int TileByteCount = 32;

    /// <summary>
    /// The size of the enemy tile area.
    /// </summary>
    private const int EnemyTileAreaByteCount = 0x2800;

    /// <summary>
    /// The byte offset in the enemy tile area where the first ordinary member's tiles go.
    /// </summary>
    private const int OrdinaryTilesStart = 2048;

    /// <summary>
    /// The number of characters an enemy's draws can index.
    /// </summary>
    private const int DrawnCharacterIndexLimit = 256;

    private GraphicsSetCharacterLayout(RoomEnemyGraphicsSetMembers @set)
    {
        Members = LayOut(@set);
    }

    /// <summary>
    /// The set's loaded members, first to last, each with the character its tiles join at.
    /// </summary>
    internal IReadOnlyList<GraphicsSetMemberCharacters> Members { get; }

    /// <summary>
    /// The character each member's tiles join at.
    /// </summary>
    internal static GraphicsSetCharacterLayout Of(RoomEnemyGraphicsSetMembers @set) =>
        new(Ensure.NotNull(@set, nameof(@set)));

    /// <summary>
    /// The character an enemy's tiles are drawn from: its own member's, another enemy's where
    /// it draws at that enemy's tiles, or a fixed one where it has one.
    /// </summary>
    internal int TileBaseOf(EnemyDefinitionId enemy)
    {
        int value = LoadedTileBaseOf(enemy);
        // An enemy drawing at another's tiles takes that enemy's base instead; if that enemy is
        // not loaded, the base becomes 0.
        if (EnemyCharacterBaseDefinitions.DrawsAtTilesOf.TryGetValue(
            enemy,
            out EnemyDefinitionId drawn))
        {
            value = LoadedTileBaseOf(drawn);
        }

        // A fixed base wins over both the enemy's own member and the one it draws at.
        value = EnemyCharacterBaseDefinitions.Fixed.GetValueOrDefault(enemy, value);
        return WithinDrawnLimit(enemy, value);
    }

    /// <summary>
    /// The character an enemy's one frame is drawn from: the member that carries the
    /// frame's own source artwork where there is one, otherwise the enemy's own.
    /// </summary>
    internal int TileBaseOf(EnemyDefinitionId enemy, EnemyFrameId frame)
    {
        if (EnemyCharacterBaseDefinitions.DrawnFromArtwork.TryGetValue(
                enemy,
                out IReadOnlyDictionary<EnemyFrameId, UnplacedEnemyArtwork>? artworks)
            && artworks.TryGetValue(frame, out var artwork))
        {
            foreach (var member in Members)
            {
                // The first member that loads this artwork wins.
                if (member.Member.Unplaced == artwork)
                {
                    return WithinDrawnLimit(enemy, member.TileIndexBase);
                }
            }

            throw new InvalidDataException(
                $"Enemy {enemy} draws frame {frame} from {artwork}, which its graphics set does not load.");
        }

        // An enemy or frame with no listed artwork falls back to the enemy-wide base, which has
        // its own limit check.
        return TileBaseOf(enemy);
    }

    private static int WithinDrawnLimit(EnemyDefinitionId enemy, int tileBase)
    {
        if (tileBase >= DrawnCharacterIndexLimit)
        {
            throw new InvalidDataException(
                $"Enemy {enemy} would count its pictures from character {tileBase}, past the first " +
                $"{DrawnCharacterIndexLimit} its draws keep their index within.");
        }

        return tileBase;
    }

    /// <summary>
    /// The character base the member for an enemy got; zero for one this set does not load.
    /// </summary>
    private int LoadedTileBaseOf(EnemyDefinitionId definitionId)
    {
        foreach (var member in Members)
        {
            if (member.DefinitionId == definitionId)
            {
                return member.TileIndexBase;
            }
        }

        // An enemy this set does not load gets 0 rather than an error, so its draws count from the
        // first member's tiles.
        return 0;
    }

    /// <summary>
    /// Where each member's tiles sit and the character each starts on, in load order:
    /// one after another from the ordinary start, or at its fixed block where it has one.
    /// </summary>
    private static List<GraphicsSetMemberCharacters> LayOut(RoomEnemyGraphicsSetMembers @set)
    {
        var members = new List<GraphicsSetMemberCharacters>();
        // Characters count from the first member, not from the area start: with a 1024-byte first
        // member, bases are 0 then 32 while offsets are 2048 then 3072.
        int tileIndexBase = 0;
        int byteCount = OrdinaryTilesStart;
        bool wentFixed = false;
        var records = @set.Records.Span;
        for (int i = 0; i < records.Length; i++)
        {
            RoomEnemyGraphicsSetMember record = records[i];
            // Checked before adding, so the fifth record is the one that fails.
            if (members.Count == MaximumMembers)
            {
                throw new InvalidDataException(
                    $"Enemy graphics set {@set.Set} has more than the four members a room's enemy graphics can hold.");
            }

            // A member at a fixed block must be the last one loaded.
            if (wentFixed)
            {
                throw new InvalidDataException(
                    $"Enemy graphics set {@set.Set} places {record.Name} after a member shown at a fixed block.");
            }

            int tileByteCount = record.TileByteCount;
            // A fixed block ignores the running offset; block 4 lands at 2048.
            int offset = record.FixedBlock is { } block
                ? block * StagingBlockByteCount
                : byteCount;
            // The area is 10240 bytes, so ordinary members starting at 2048 share 8192 of them.
            if (offset + tileByteCount > EnemyTileAreaByteCount)
            {
                throw new InvalidDataException(
                    $"Graphics-set record {record.Name}'s tiles would leave the enemy tile area: " +
                    $"offset {offset}, size {tileByteCount}.");
            }

            members.Add(new GraphicsSetMemberCharacters(record, tileIndexBase, offset, tileByteCount));
            wentFixed = record.FixedBlock is not null;
            // Truncating division, so a trailing partial tile adds no character.
            tileIndexBase += tileByteCount / TileByteCount;
            byteCount += tileByteCount;
        }

        return members;
    }
}
