/*
 * Holds the fixed offset paths a Choot follows while falling, keyed by path kind. Each path is an
 * array of samples, and each sample pairs a room-pixel offset with an update count built by At,
 * where the count defaults to 1. The Normal, Slow and VerySlow paths share their three segments:
 * swing-out, swing-back and drop. They differ only in the counts on the two samples joined between
 * those segments. Wide and VeryWide are written out in full. Paths exposes all five through one
 * lookup table.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Choot;


/// <summary>
/// Authored falling path table. Values are frozen offset data.
/// </summary>
[StateGraph("SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinitions")]
internal static partial class ChootFallingPathDefinitions
{
    /// <summary>
    /// First segment of the shared path, 17 samples moving x from 0 to 16 while y settles at 3. The
    /// first twelve samples take one update each and the last five take 2, 3, 3, 2 and 4, so the
    /// segment spans 26 updates. The composed paths add their own (17, 3) sample right after this
    /// one.
    /// </summary>
    private static readonly ChootFallSample[] NormalSwingOut =
    [
        At(new Offset16<RoomPixels>(0, 0)), At(new Offset16<RoomPixels>(1, 1)), At(new Offset16<RoomPixels>(2, 1)), At(new Offset16<RoomPixels>(3, 2)), At(new Offset16<RoomPixels>(4, 2)), At(new Offset16<RoomPixels>(5, 2)),
        At(new Offset16<RoomPixels>(6, 3)), At(new Offset16<RoomPixels>(7, 3)), At(new Offset16<RoomPixels>(8, 3)), At(new Offset16<RoomPixels>(9, 3)), At(new Offset16<RoomPixels>(10, 3)), At(new Offset16<RoomPixels>(11, 3)),
        At(new Offset16<RoomPixels>(12, 3), 2), At(new Offset16<RoomPixels>(13, 3), 3), At(new Offset16<RoomPixels>(14, 3), 3), At(new Offset16<RoomPixels>(15, 3), 2), At(new Offset16<RoomPixels>(16, 3), updates: 4),
    ];
    /// <summary>
    /// Middle segment, 25 samples sweeping from (16, 5) back past the start to (-12, 18), with y
    /// growing as x falls. Its update counts add up to 32. The composed paths add a (-13, 18)
    /// sample before the drop.
    /// </summary>
    private static readonly ChootFallSample[] NormalSwingBack =
    [
        At(new Offset16<RoomPixels>(16, 5)), At(new Offset16<RoomPixels>(15, 6)), At(new Offset16<RoomPixels>(14, 8)), At(new Offset16<RoomPixels>(12, 9)), At(new Offset16<RoomPixels>(11, 10)), At(new Offset16<RoomPixels>(10, 12)),
        At(new Offset16<RoomPixels>(8, 13)), At(new Offset16<RoomPixels>(7, 14)), At(new Offset16<RoomPixels>(6, 14)), At(new Offset16<RoomPixels>(4, 15)), At(new Offset16<RoomPixels>(3, 16)), At(new Offset16<RoomPixels>(2, 16)),
        At(new Offset16<RoomPixels>(1, 17)), At(new Offset16<RoomPixels>(0, 17)), At(new Offset16<RoomPixels>(-1, 17)), At(new Offset16<RoomPixels>(-2, 18)), At(new Offset16<RoomPixels>(-4, 18), 2),
        At(new Offset16<RoomPixels>(-5, 18)), At(new Offset16<RoomPixels>(-6, 18)), At(new Offset16<RoomPixels>(-7, 18)), At(new Offset16<RoomPixels>(-8, 18)), At(new Offset16<RoomPixels>(-9, 18), 3),
        At(new Offset16<RoomPixels>(-10, 18), 2), At(new Offset16<RoomPixels>(-11, 18), 2), At(new Offset16<RoomPixels>(-12, 18), 3),
    ];
    /// <summary>
    /// Last segment, 10 one-update samples that carry y from 20 to 31 and bring x back from -12
    /// toward -1.
    /// </summary>
    private static readonly ChootFallSample[] NormalDrop =
    [
        At(new Offset16<RoomPixels>(-12, 20)), At(new Offset16<RoomPixels>(-11, 22)), At(new Offset16<RoomPixels>(-10, 23)), At(new Offset16<RoomPixels>(-9, 25)), At(new Offset16<RoomPixels>(-7, 26)),
        At(new Offset16<RoomPixels>(-6, 27)), At(new Offset16<RoomPixels>(-5, 28)), At(new Offset16<RoomPixels>(-3, 29)), At(new Offset16<RoomPixels>(-2, 30)), At(new Offset16<RoomPixels>(-1, 31)),
    ];
    /// <summary>
    /// Static field initializers run in textual order, so the three segment arrays above must be
    /// declared first. If this line came before them, Append would receive null and type
    /// initialization would fail. Composed order: swing-out, (17, 3) held 2, swing-back, (-13, 18)
    /// held 3, drop. That is 54 samples and 26 + 2 + 32 + 3 + 10 = 73 updates.
    /// </summary>
    private static readonly ChootFallSample[] Normal = NormalSwingOut.Append(At(new Offset16<RoomPixels>(17, 3), 2)).Concat(NormalSwingBack).Append(At(new Offset16<RoomPixels>(-13, 18), 3)).Concat(NormalDrop).ToArray();
    /// <summary>
    /// Same 54 samples as Normal, but the two joining samples are held 12 and 13 updates. The total
    /// becomes 26 + 12 + 32 + 13 + 10 = 93 updates, while the spatial route is unchanged.
    /// </summary>
    private static readonly ChootFallSample[] Slow = NormalSwingOut.Append(At(new Offset16<RoomPixels>(17, 3), 12)).Concat(NormalSwingBack).Append(At(new Offset16<RoomPixels>(-13, 18), 13)).Concat(NormalDrop).ToArray();
    /// <summary>
    /// Same route again, with the joins held 32 and 33 updates. This gives 26 + 32 + 32 + 33 + 10 =
    /// 133 updates.
    /// </summary>
    private static readonly ChootFallSample[] VerySlow = NormalSwingOut.Append(At(new Offset16<RoomPixels>(17, 3), 32)).Concat(NormalSwingBack).Append(At(new Offset16<RoomPixels>(-13, 18), 33)).Concat(NormalDrop).ToArray();
    /// <summary>
    /// Standalone path of 65 samples. It reaches x = 32 at y = 3, swings back to x = -24 at y = 17,
    /// then drops to end at (-2, 29). The turning samples at x = 32 and x = -24 carry extra
    /// updates, 3 and 2.
    /// </summary>
    private static readonly ChootFallSample[] Wide =
    [
        At(new Offset16<RoomPixels>(0, 0)), At(new Offset16<RoomPixels>(3, 0)), At(new Offset16<RoomPixels>(5, 1)), At(new Offset16<RoomPixels>(7, 1)), At(new Offset16<RoomPixels>(9, 2)), At(new Offset16<RoomPixels>(11, 2)),
        At(new Offset16<RoomPixels>(13, 2)), At(new Offset16<RoomPixels>(14, 2)), At(new Offset16<RoomPixels>(16, 3)), At(new Offset16<RoomPixels>(18, 3)), At(new Offset16<RoomPixels>(19, 3)), At(new Offset16<RoomPixels>(21, 3)),
        At(new Offset16<RoomPixels>(22, 3)), At(new Offset16<RoomPixels>(23, 3)), At(new Offset16<RoomPixels>(24, 3)), At(new Offset16<RoomPixels>(25, 3), 2), At(new Offset16<RoomPixels>(26, 3)), At(new Offset16<RoomPixels>(27, 3)),
        At(new Offset16<RoomPixels>(28, 3)), At(new Offset16<RoomPixels>(29, 3)), At(new Offset16<RoomPixels>(30, 3), 2), At(new Offset16<RoomPixels>(31, 3), 2), At(new Offset16<RoomPixels>(32, 3), 3), At(new Offset16<RoomPixels>(30, 4)),
        At(new Offset16<RoomPixels>(28, 6)), At(new Offset16<RoomPixels>(26, 7)), At(new Offset16<RoomPixels>(23, 8)), At(new Offset16<RoomPixels>(21, 10)), At(new Offset16<RoomPixels>(19, 11)), At(new Offset16<RoomPixels>(16, 12)),
        At(new Offset16<RoomPixels>(14, 12)), At(new Offset16<RoomPixels>(11, 13)), At(new Offset16<RoomPixels>(9, 14)), At(new Offset16<RoomPixels>(7, 14)), At(new Offset16<RoomPixels>(5, 15)), At(new Offset16<RoomPixels>(2, 15)),
        At(new Offset16<RoomPixels>(0, 16)), At(new Offset16<RoomPixels>(-2, 16)), At(new Offset16<RoomPixels>(-4, 16)), At(new Offset16<RoomPixels>(-6, 16)), At(new Offset16<RoomPixels>(-7, 17)), At(new Offset16<RoomPixels>(-9, 17)),
        At(new Offset16<RoomPixels>(-11, 17)), At(new Offset16<RoomPixels>(-12, 17)), At(new Offset16<RoomPixels>(-14, 17)), At(new Offset16<RoomPixels>(-15, 17)), At(new Offset16<RoomPixels>(-16, 17), 2), At(new Offset16<RoomPixels>(-17, 17)),
        At(new Offset16<RoomPixels>(-18, 17)), At(new Offset16<RoomPixels>(-19, 17)), At(new Offset16<RoomPixels>(-20, 17)), At(new Offset16<RoomPixels>(-21, 17)), At(new Offset16<RoomPixels>(-22, 17), 2), At(new Offset16<RoomPixels>(-23, 17)), At(new Offset16<RoomPixels>(-24, 17), 2),
        At(new Offset16<RoomPixels>(-22, 19)), At(new Offset16<RoomPixels>(-20, 20)), At(new Offset16<RoomPixels>(-18, 22)), At(new Offset16<RoomPixels>(-16, 23)), At(new Offset16<RoomPixels>(-14, 24)), At(new Offset16<RoomPixels>(-11, 25)),
        At(new Offset16<RoomPixels>(-9, 26)), At(new Offset16<RoomPixels>(-6, 27)), At(new Offset16<RoomPixels>(-4, 28)), At(new Offset16<RoomPixels>(-2, 29)),
    ];
    /// <summary>
    /// Standalone path of 69 samples with the largest extremes here. It reaches x = 45 at y = 3,
    /// where that sample is held 3 updates, and x = -34 at y = 19, held 2 updates. It ends at (-2,
    /// 32).
    /// </summary>
    private static readonly ChootFallSample[] VeryWide =
    [
        At(new Offset16<RoomPixels>(0, 0)), At(new Offset16<RoomPixels>(3, 1)), At(new Offset16<RoomPixels>(6, 1)), At(new Offset16<RoomPixels>(9, 2)), At(new Offset16<RoomPixels>(12, 2)), At(new Offset16<RoomPixels>(15, 3)),
        At(new Offset16<RoomPixels>(17, 3)), At(new Offset16<RoomPixels>(20, 3)), At(new Offset16<RoomPixels>(22, 3)), At(new Offset16<RoomPixels>(24, 3)), At(new Offset16<RoomPixels>(26, 3)), At(new Offset16<RoomPixels>(28, 4)),
        At(new Offset16<RoomPixels>(30, 4)), At(new Offset16<RoomPixels>(32, 4)), At(new Offset16<RoomPixels>(34, 4)), At(new Offset16<RoomPixels>(35, 4)), At(new Offset16<RoomPixels>(36, 4)), At(new Offset16<RoomPixels>(37, 4)),
        At(new Offset16<RoomPixels>(38, 4)), At(new Offset16<RoomPixels>(40, 4)), At(new Offset16<RoomPixels>(41, 4)), At(new Offset16<RoomPixels>(42, 4), 2), At(new Offset16<RoomPixels>(43, 4)), At(new Offset16<RoomPixels>(44, 3)),
        At(new Offset16<RoomPixels>(45, 3), 3), At(new Offset16<RoomPixels>(42, 5)), At(new Offset16<RoomPixels>(39, 7)), At(new Offset16<RoomPixels>(36, 9)), At(new Offset16<RoomPixels>(33, 10)), At(new Offset16<RoomPixels>(30, 11)),
        At(new Offset16<RoomPixels>(26, 13)), At(new Offset16<RoomPixels>(23, 14)), At(new Offset16<RoomPixels>(20, 15)), At(new Offset16<RoomPixels>(16, 15)), At(new Offset16<RoomPixels>(13, 16)), At(new Offset16<RoomPixels>(10, 17)),
        At(new Offset16<RoomPixels>(6, 17)), At(new Offset16<RoomPixels>(3, 18)), At(new Offset16<RoomPixels>(0, 18)), At(new Offset16<RoomPixels>(-3, 19)), At(new Offset16<RoomPixels>(-5, 19)), At(new Offset16<RoomPixels>(-8, 19)),
        At(new Offset16<RoomPixels>(-10, 19)), At(new Offset16<RoomPixels>(-13, 19)), At(new Offset16<RoomPixels>(-15, 20)), At(new Offset16<RoomPixels>(-17, 20)), At(new Offset16<RoomPixels>(-19, 20)), At(new Offset16<RoomPixels>(-21, 20)),
        At(new Offset16<RoomPixels>(-23, 20)), At(new Offset16<RoomPixels>(-24, 20)), At(new Offset16<RoomPixels>(-25, 20)), At(new Offset16<RoomPixels>(-27, 20)), At(new Offset16<RoomPixels>(-28, 20)), At(new Offset16<RoomPixels>(-29, 20)),
        At(new Offset16<RoomPixels>(-30, 20)), At(new Offset16<RoomPixels>(-31, 19)), At(new Offset16<RoomPixels>(-32, 19)), At(new Offset16<RoomPixels>(-33, 19)), At(new Offset16<RoomPixels>(-34, 19), 2), At(new Offset16<RoomPixels>(-31, 21)),
        At(new Offset16<RoomPixels>(-28, 23)), At(new Offset16<RoomPixels>(-25, 24)), At(new Offset16<RoomPixels>(-22, 26)), At(new Offset16<RoomPixels>(-18, 27)), At(new Offset16<RoomPixels>(-15, 28)), At(new Offset16<RoomPixels>(-12, 29)),
        At(new Offset16<RoomPixels>(-8, 30)), At(new Offset16<RoomPixels>(-5, 31)), At(new Offset16<RoomPixels>(-2, 32)),
    ];

    /// <summary>
    /// Maps each of the five path kinds to exactly one definition, built from its sample array and
    /// a second constructor argument. That argument is 30 for Normal, Slow and VerySlow, 28 for
    /// Wide and 32 for VeryWide. Because the three timing variants share both this value and their
    /// samples' offsets, only their join hold counts tell them apart.
    /// </summary>
    internal static readonly IdentityTable<ChootFallingPath, ChootFallingPathDefinition> Paths = new(new Dictionary<ChootFallingPath, ChootFallingPathDefinition>
    {
        [ChootFallingPath.Normal] = new(Normal, 30), [ChootFallingPath.Wide] = new(Wide, 28),
        [ChootFallingPath.VeryWide] = new(VeryWide, 32), [ChootFallingPath.Slow] = new(Slow, 30),
        [ChootFallingPath.VerySlow] = new(VerySlow, 30),
    });

    /// <summary>
    /// Builds one sample from an offset and an update count. Samples written with no count, which
    /// is most of the table, get 1. Passing `updates: 4` by name is equivalent to passing 4
    /// positionally.
    /// </summary>
    private static ChootFallSample At(Offset16<RoomPixels> offset, int updates = 1) => new(offset, updates);
}
