using SuperMetroid.Core;
using static SuperMetroid.Core.Spatial.CoordinateAxis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The terrain reactions that a Wave shot's reads can fire when they straddle two adjacent
/// foreground blocks of a room's level.
/// </summary>
/// <remarks>
/// Only reads that straddle the next block and lie inside the level are considered, and only
/// collisions that <see cref="RoomCollisionTypes.ReactsToShots"/> accepts are added.
/// </remarks>
/// <exception cref="InvalidDataException">
/// If the level is large enough for a Wave shot's scan from inside it to reach the end of its
/// cycle, or a straddled read runs past the level's last block.
/// </exception>
internal static partial class StraddledShotReactions
{
    /// <summary>The largest shot radius scanned.</summary>
    private const int LargestRadius = 255;

    /// <summary>The number of rows a scan may span, and the width rows are aligned to.</summary>
    private const int ScannedRowLimit = 16;

    /// <summary>Two bytes per block.</summary>
    private const int BytesPerBlock = 2;

    /// <summary>The length of the shot's addressing cycle, in bytes.</summary>
    private const int PlaceCycle = 65536;

    /// <summary>Every terrain reaction <paramref name="straddled"/> lets any straddled read in <paramref name="level"/> fire.</summary>
    internal static IReadOnlySet<RoomTerrainReaction> Of(InstalledRoomLevel level, StraddledTerrain<RoomTerrainBlock> straddled)
    {
        Ensure.NotNull(level);
        Ensure.NotNull(straddled);

        int width = level.Size.X;
        int blocks = level.Size.Area;
        // Width is rounded up to a multiple of 16, so every position of an aligned row is tried.
        // 20 becomes 32, and 16 stays 16.
        int alignedWidth = (width + ScannedRowLimit - 1) / ScannedRowLimit * ScannedRowLimit;

        // The scan's farthest reach is the whole level plus one aligned row plus sixteen full
        // rows, in bytes. At or past the cycle length it would reach the cycle's end. A 64x32
        // level reaches (2048 + 64 + 1024) * 2 = 6272 bytes.
        if((blocks + alignedWidth + ScannedRowLimit * width) * BytesPerBlock >= PlaceCycle)
        {
            throw new InvalidDataException($"A {level.Size.X}x{level.Size.Y} level is large enough for a Wave shot's scan from inside it to reach the end of its cycle.");
        }

        var reactions = new HashSet<RoomTerrainReaction>();

        foreach(var (firstRow, longest) in LongestScanByTopRow)
        {
            for(int v = 0; v < alignedWidth; v++)
            {
                // The bound is inclusive, so the longest scan for this row is tried too.
                for(int shooter = 0; shooter <= longest; shooter++)
                {
                    var read = WaveScanRead.At(Position16<RoomBlocks>.Of(v, firstRow), width, shooter);
                    if(!read.StraddlesNext || read.Block >= blocks)
                    {
                        continue;
                    }
                    // A straddled read pairs its block with the next one, so a read at the last
                    // block has nothing to pair with.
                    if(read.Block + 1 >= blocks)
                    {
                        throw new InvalidDataException($"A Wave shot's straddled read at block {read.Block} runs past the {blocks}-block level.");
                    }

                    var collision = straddled.Straddling(level.Foreground[read.Block], level.Foreground[read.Block + 1]).Collision;
                    if(RoomCollisionTypes.ReactsToShots(collision))
                    {
                        // The set keeps each collision and behaviour pair once, however many reads
                        // reach it. The behaviour comes from the first block only.
                        reactions.Add(new(collision, level.Behaviors[read.Block]));
                    }
                }
            }
        }

        return reactions;
    }

    /// <summary>
    /// Every top row a scan spanning fewer than <see cref="ScannedRowLimit"/> rows starts at,
    /// mapped to the longest such scan starting there.
    /// </summary>
    private static Dictionary<int, int> ScansAboveCeiling()
    {
        var rows = new Dictionary<int, int>();
        for(int radius = 1; radius <= LargestRadius; radius++)
        {
            for(int shooter = 0; shooter < radius; shooter++)
            {
                int v = Wrap(shooter - radius);
                // v - v % 16 rounds v down to a boundary of 16, so 37 gives 32. Height is then
                // measured in steps of 16 from that boundary.
                int height = Wrap(Wrap(shooter + radius - 1) - (v - (v % ScannedRowLimit))) / ScannedRowLimit;
                if(height < ScannedRowLimit)
                {
                    int vTop = v / ScannedRowLimit;
                    // Keep the tallest scan seen for each top row.
                    rows[vTop] = rows.TryGetValue(vTop, out int longest) ? Math.Max(longest, height) : height;
                }
            }
        }
        return rows;
    }

    /// <summary>Each top row a scan starts at, with the longest scan starting there.</summary>
    private readonly static Dictionary<int, int> LongestScanByTopRow = ScansAboveCeiling();
}
