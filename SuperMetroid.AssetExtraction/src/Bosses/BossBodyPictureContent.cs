using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;



namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// The equality comparer over a boss's <b>content</b> (see
/// <see cref="BossBodyPicture"/>): the structural canvas shape, then each
/// placement's canvas cell in draw order, the tile with its priority bit
/// cleared, and the resolved 32-byte <b>character</b>, compared byte for
/// byte.  The name takes no part.  Equality demands all of it; the hash
/// mixes the same — equal images share it by construction.</summary>
[StateGraph()]
internal sealed partial class BossBodyPictureContent
    : IEqualityComparer<BossBodyPicture>
{
    /// <summary>
    /// The comparer holds no state, so one shared instance serves every caller.
    /// </summary>
    internal static readonly BossBodyPictureContent Instance = new BossBodyPictureContent();

    private BossBodyPictureContent()
    {
    }

    public bool Equals(BossBodyPicture? x, BossBodyPicture? y)
    {
    if (ReferenceEquals(x, y))
    {
        return true;
    }

    // Both null returned above, so one null here is unequal. Equal counts also keep the index loop
    // inside y.Cells.
    if (x is null || y is null
        || x.Columns != y.Columns
        || x.Rows != y.Rows
        || x.Cells.Count != y.Cells.Count)
    {
        return false;
    }

    // Cells are matched by index, so the same placements listed in a different order count as
    // different images.
    for (int i = 0; i < x.Cells.Count; i++)
    {
        BossBodyPaintedCell left = x.Cells[i];
        BossBodyPaintedCell right = y.Cells[i];

        if (left.Column != right.Column
            || left.Row != right.Row
            || Painted(left.Tile) != Painted(right.Tile)
            || !left.Character.Span.SequenceEqual(right.Character.Span))
        {
            return false;
        }
    }

        return true;
    }

    // The tile as compared and hashed: HighPriority is cleared before any
    // comparison AND before hashing, so a candidate whose only delta is the
    // priority bit is the SAME tile.
    private static BackgroundTile Painted(BackgroundTile tile)
        => tile with { HighPriority = false };

    public int GetHashCode(BossBodyPicture obj)
    {
    Ensure.NotNull(obj);

    var hash = new HashCode();
    hash.Add(obj.Columns);
    hash.Add(obj.Rows);

    foreach (BossBodyPaintedCell cell in obj.Cells)
    {
        hash.Add(cell.Column);
        hash.Add(cell.Row);
        hash.Add(Painted(cell.Tile));
        // Hashes the character's bytes rather than its memory, matching the SequenceEqual check so
        // separately extracted copies of the same pixels hash alike.
        hash.AddBytes(cell.Character.Span);
    }

        return hash.ToHashCode();
    }
}
