/*
 * Turns a room level's raw bytes into an installed level made of a size word, a layer of 16-bit
 * block words, one behaviour byte per block, and an optional layer of 16-bit appearance words.
 * Decode and DoorLinks both start with Layers, which reads the size word and checks that the block
 * and behaviour layers fit the stream and the room width. Both then walk the blocks in row-major
 * order. Decode also pads the payload into a level space filled with the word 32768, resolves each
 * block's behaviour across all of the level's areas, and keeps the payload words that lie past the
 * grid.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// Decodes the layers of a room's level data: the 16-bit block words, the single-byte
/// behaviours beside them, and then the separate 16-bit appearance words. The size word
/// counts only the bytes of the block-word layer.
internal static partial class RoomLevelStreamDecoder
{
        /// <summary>
        /// Also used as the width of one block word, so a size word of 512 gives 256 blocks.
        /// </summary>
        private const int SizeWordBytes = 2;

        /// <paramref name="stream"/> is the level's data starting at its two-byte size word;
        /// <paramref name="widthInBlocks"/> is the room's width in blocks.
        internal static InstalledRoomLevel Decode(
            RoomLevelId level,
            System.ReadOnlySpan<byte> stream,
            int widthInBlocks,
            IReadOnlyCollection<AreaId> areas)
        {
            if (areas.Count == 0)
                throw new ArgumentException($"Room level {level} belongs to no area.", nameof(areas));
            LevelLayers layers = Layers(level, stream, widthInBlocks);
            // Layers has already ensured that the stream reaches the end of the behaviour bytes,
            // so pastLayer is never negative.
            int layerBytes = layers.LayerBytes,
                blockCount = layers.BlockCount,
                behaviorOffset = layers.BehaviorOffset;
            // The appearance layer may be cut short; blocks past its end take the fill word.
            int pastLayer = System.Math.Min(layerBytes, stream.Length - (behaviorOffset + blockCount));
            // With 256 blocks and a 900-byte stream, the appearance layer starts at byte 770 and
            // pastLayer is 130. The first 65 blocks then read their own word and the rest take the
            // fill. An odd count would split a word.
            if ((pastLayer & 1) != 0)
                throw new InvalidDataException($"Room level {level} ends inside a background level word.");
            // The level space beyond the payload is filled with this word, which must decode
            // as the edge-solid block.
            if (RoomLevelWordCodec.Decode(32_768).Collision
                != RoomTerrainBlocks.EdgeSolid.Collision)
                throw new InvalidDataException(
                    "The cartridge's level-space fill does not collide as the game's "
                    + "edge-solid block.");
            // Because the payload starts right after the size word, its first blockCount words are
            // the block words, and its later words overlay the behaviour and appearance bytes.
            var layer = stream[SizeWordBytes..];
            ushort[] raw = LevelSpace(layer);
            var terrainBuilder = ImmutableArray.CreateBuilder<RoomTerrainBlock>(blockCount);
            var behaviorBuilder = ImmutableArray.CreateBuilder<RoomBlockBehavior>(blockCount);
            var appearanceBuilder = ImmutableArray.CreateBuilder<RoomBlockAppearance>(blockCount);
            // Index i in all three layers describes the same cell.
            for (int index = 0; index < blockCount; index++) {
                RoomTerrainBlock terrain = RoomLevelWordCodec.Decode(raw[index]);
                // The decoded collision kind decides how the block's behaviour byte is
                // interpreted.
                RoomBlockBehavior behavior = InstalledBehavior(
                    level, index, terrain.Collision, stream[behaviorOffset + index], areas);
                terrainBuilder.Add(terrain);
                behaviorBuilder.Add(behavior);
                int offset = index * 2;
                // offset < pastLayer, with pastLayer even, guarantees that both bytes of the word
                // are present.
                appearanceBuilder.Add(RoomLevelWordCodec.DecodeAppearance(
                    offset < pastLayer
                        ? BinaryPrimitives.ReadUInt16LittleEndian(
                            stream[(behaviorOffset + blockCount)..][offset..])
                        : (ushort) 32_768));
            }
            // Rounds up, so an odd final byte counts as a word whose high byte comes from the
            // fill. A 1,280-byte payload with 256 blocks keeps 384 past words.
            int totalCells = (layer.Length + 1) / 2;
            // The words of the payload that lie past the grid.
            var pastBuilder = ImmutableArray.CreateBuilder<RoomTerrainBlock>(
                System.Math.Max(0, totalCells - blockCount));
            for (int index = blockCount; index < totalCells; index++)
                pastBuilder.Add(RoomLevelWordCodec.Decode(raw[index]));
            // The height is exact because Layers rejects a partial row. The last argument counts
            // every level-space word past the grid, fill included, for example 12,800 - 256 =
            // 12,544.
            return new(
                new((ushort) widthInBlocks, (ushort) (blockCount / widthInBlocks)),
                terrainBuilder.MoveToImmutable(),
                behaviorBuilder.MoveToImmutable(),
                appearanceBuilder.MoveToImmutable(),
                new(pastBuilder.ToImmutable(), raw.Length - blockCount));
        }

        /// Each door block's index into its room's door list mapped to its cell.
        internal static IReadOnlyDictionary<Position16<RoomBlocks>, int> DoorLinks(
            RoomLevelId level, System.ReadOnlySpan<byte> stream, int widthInBlocks)
        {
            LevelLayers layers = Layers(level, stream, widthInBlocks);
            int blockCount = layers.BlockCount,
                behaviorOffset = layers.BehaviorOffset;
            var grid = new Extent16<RoomBlocks>((ushort) widthInBlocks, (ushort) (blockCount / widthInBlocks));
            var links = new Dictionary<Position16<RoomBlocks>, int>();
            for (int index = 0; index < blockCount; index++)
            {
                // Reads block words straight from the stream instead of the padded space, since
                // Layers guarantees that every block word lies inside it.
                var block = RoomLevelWordCodec.Decode(
                    BinaryPrimitives.ReadUInt16LittleEndian(stream[(2 + index * 2)..]));
                // Only door blocks get an entry, and their behaviour byte is read as a door-list
                // index instead of a behaviour.
                if (block.Collision != RoomCollisionType.DoorBlock)
                    continue;
                links.Add(grid.CellAtRowMajorIndex(index),
                    RoomBlockBehaviorCodec.DoorLinkOf(stream[behaviorOffset + index]));
            }
            return links;
        }

        private readonly record struct LevelLayers(
            int LayerBytes,
            int BlockCount,
            int BehaviorOffset);

        private static LevelLayers Layers(
            RoomLevelId level, System.ReadOnlySpan<byte> stream, int widthInBlocks)
        {
            // Without two bytes the size word cannot be read at all.
            if (stream.Length < SizeWordBytes)
                throw new InvalidDataException($"Room level {level} has no size word.");
            // The little-endian size word is the byte length of the block-word layer alone.
            int layerBytes = BinaryPrimitives.ReadUInt16LittleEndian(stream);
            int blockCount = layerBytes / SizeWordBytes,
                behaviorOffset = SizeWordBytes + layerBytes;
            // The layer must hold whole words, at least one block and whole rows, and every
            // block's behaviour byte must be present. The appearance layer is not required here.
            if ((layerBytes & 1) != 0
                || blockCount == 0
                || blockCount % widthInBlocks != 0
                || stream.Length < behaviorOffset + blockCount)
                throw new InvalidDataException(
                    $"Room level {level} has an invalid foreground or behaviour layer.");
            return new(layerBytes, blockCount, behaviorOffset);
        }

        /// The behaviour installed for a block of this kind: door blocks get none, kinds
        /// outside any reaction family decode without an area, and the rest must give the
        /// same first behaviour in every area the level belongs to.
        private static RoomBlockBehavior InstalledBehavior(
            RoomLevelId level, int index, RoomCollisionType kind, int value, IReadOnlyCollection<AreaId> areas)
        {
            // A door block's byte is its door link, as DoorLinks reads it, so it carries no
            // behaviour.
            if (kind == RoomCollisionType.DoorBlock)
                return RoomBlockBehavior.None;
            // Kinds outside any reaction family decode the same in every area.
            if (BlockReactionFamilies.Of(kind) is not { } family)
                return RoomBlockBehaviorCodec.Decode(value);
            // Rejected before any area lookup, since such a value has no valid reaction in the
            // area's shootable table.
            if (family == BlockReactionFamily.Shootable
                && RoomBlockBehaviorCodec.ReadsPastAreaShootableTable(value))
                throw new InvalidDataException(
                    $"Room level {level} block {index} is {kind} with behaviour byte {value}, whose "
                    + "reaction the game reads past its area's shootable table.");
            // Copied so that the first area can seed the comparison. The empty check repeats
            // Decode's guard for this private entry point.
            AreaId[] published = [.. areas];
            if (published.Length == 0)
                throw new InvalidOperationException($"Room level {level} belongs to no area.");
            RoomBlockBehavior FirstBehaviorIn(AreaId area)
            {
                // Decoding depends on the area, so the same byte can mean different behaviours in
                // different areas.
                RoomBlockBehavior behavior = RoomBlockBehaviorCodec.Decode(area, value);
                // The reaction for this block's family supplies the behaviour that gets installed,
                // and a missing reaction is rejected.
                RoomBlockBehavior first = (behavior.ReactionIn(family)
                    ?? throw new InvalidDataException(
                        $"Room level {level} block {index} is {kind} with behaviour "
                        + $"{behavior}, which gives its kind no reaction in {area}."))
                    .Behavior;
                // The installed first behaviour, placed back in the area, must react in every
                // family exactly as the full decoded behaviour does.
                if (!GiveSameReactions(first.In(area), behavior))
                    throw new InvalidDataException(
                        $"Room level {level} block {index} is {kind} with behaviour {behavior}, "
                        + $"whose reaction's first behaviour {first} reacts otherwise.");
                return first;
            }
            // The first area's result is installed, and each later area must produce an equal one,
            // so area order never changes the outcome.
            RoomBlockBehavior installed = FirstBehaviorIn(published[0]);
            foreach (AreaId area in published.Skip(1))
            {
                RoomBlockBehavior later = FirstBehaviorIn(area);
                if (installed != later)
                    throw new InvalidDataException(
                        $"Room level {level} block {index} is {kind} with a behaviour its areas give "
                        + $"different reactions, {installed} and {later}.");
            }
            return installed;
        }

        /// <summary>
        /// The static Equals treats two missing reactions as equal, and every family is compared.
        /// </summary>
        private static bool GiveSameReactions(RoomBlockBehavior left, RoomBlockBehavior right) =>
            Enum.GetValues<BlockReactionFamily>().All(
                family => Equals(left.ReactionIn(family), right.ReactionIn(family)));

        /// The level data's space: its payload at address zero, with the rest filled with the
        /// word 32768 up to at least 25,600 bytes.
        private static ushort[] LevelSpace(System.ReadOnlySpan<byte> payload)
        {
            // Rounds the payload up to an even length; for example, 1,281 bytes becomes 1,282, but
            // anything under 25,600 becomes 25,600.
            int length = System.Math.Max(25_600, (payload.Length + 1) & ~1);
            var bytes = new byte[length];
            // Fills every word first so that the bytes not covered by the payload keep the fill
            // value.
            for (int offset = 0; offset < bytes.Length; offset += 2)
                BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(offset), 32_768);
            // The payload overwrites the fill from address zero. With an odd length, only the low
            // byte of the last payload word is overwritten.
            payload.CopyTo(bytes);
            var words = new ushort[length / 2];
            for (int index = 0; index < words.Length; index++)
                words[index] = BinaryPrimitives.ReadUInt16LittleEndian(bytes.AsSpan(index * 2));
            return words;
        }
}
