using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

#pragma warning disable CA1815

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// These are arena constants. The hexadecimal values are room pixels, so 0x70 is y112 and 0x50 is
/// y80.
/// </summary>
internal static partial class CeresRidleyArenaDefinitions
{
    /// <summary>The $7E841F floor threshold and the $7E843F ceiling for the floating-movement targets.</summary>
    internal const int RetreatMovementTop = -0xC0;

    /// <summary>$94E5: a rising hover runs the road up until Ridley is at y112.</summary>
    internal const int LiftoffSlowingLineY = 0x70;

    /// <summary>$94F5 / $998A: the hover floor; the fake retreat settles back on it.</summary>
    internal const int HoverLineY = 0x50;

    /// <summary>$99C6: a fireball oscillates off to y88 (timer-capped) before chasing Samus.</summary>
    internal const int FireballMoveTargetY = 0x58;

    /// <summary>$9A3B: after the fireball bursts, the tracking resumes once Ridley is above y128.</summary>
    internal const int FireballLineY = 0x80;

    /// <summary>$9A53: the A-series lunge's own "Samus is high" line.</summary>
    internal const int LungeSamusHighLineY = 0x84;

    /// <summary>$9A65: the high branch moves the target toward y64 before committing the strike.</summary>
    internal const int LungeHighTargetY = 0x40;

    /// <summary>$9B16: escalation 4 tracks up to one pixel above y96.</summary>
    internal const int SwoopStartLineY = 0x60;

    /// <summary>$99D8: a baby at or above y32 keeps its Samus chase; below that the target is plain home.</summary>
    internal const int BabyDropLineY = 0x20;

    /// <summary>$994F: Ridley is within 8 pixels above the returning hand's predicted landing.</summary>
    internal const int BabyGraspReach = 0x08;

    /// <summary>
    /// 0xC0 is y192.
    /// </summary>
    internal const int BabyFloorY = 0xC0;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresRidleyArenaDefinitions))) return;
        __registry.Name(
            typeof(CeresRidleyArenaDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyArenaDefinitions"));
        // Only the spatial value types used by the readonly fields need registering. The const
        // ints need none.
        Position16<RoomPixels>.__StateRegister(__registry);
        Offset16<RoomPixels>.__StateRegister(__registry);
        Extent16<RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// 186 and 169 are plain decimal pixels, unlike the hexadecimal Y lines above.
    /// </summary>
    internal static readonly Position16<RoomPixels> Spawn = new(186, 169);
    /// <summary>
    /// Together with MovementMaximum this spans 224 − 40 = 184 pixels across and 176 − (−32) = 208
    /// pixels down. The negative Y reaches above the room's top edge.
    /// </summary>
    internal static readonly Offset16<RoomPixels> MovementMinimum = new(40, -32);
    internal static readonly Offset16<RoomPixels> MovementMaximum = new(224, 176);

    /// <summary>The plain floating-movement target — the glide goes home here during the spiral drifts.</summary>
    internal static readonly Position16<RoomPixels> HoverPoint = new(192, 100);
    internal static readonly Extent16<RoomPixels> HoverReach = new(8, 8);

    /// <summary>$9A85: the lunge strike — Samus's position is raised by $0044 (68) before the 8×8 test.</summary>
    internal static readonly Offset16<RoomPixels> LungeAboveSamus = new(0, 0x44);
    internal static readonly Extent16<RoomPixels> LungeReach = new(8, 8);

    /// <summary>The swoop start position — also the aggression-3 plunge target and the fake approach target.</summary>
    internal static readonly Position16<RoomPixels> SwoopStart = new(192, 0x50);

    /// <summary>$99EC / $99AE: the fake retreat absolute target — (192,128).</summary>
    internal static readonly Position16<RoomPixels> FakeRetreatPoint = new(192, 0x80);

    /// <summary>$9A14: the fireball retreat target, (192,-128) relative to the current position.</summary>
    internal static readonly Offset16<RoomPixels> RetreatPoint = new(192, -0x80);

    /// <summary>$992E: the hand returns to the over-dropped baby (10, baby Y + 56) with Y velocity -3 and gravity 2.</summary>
    internal static readonly Offset16<RoomPixels> RetrievalHandAboveBaby = new(10, 56);

    /// <summary>
    /// One thirty-second of a pixel is 8/256, so as an 8.8 value its fraction byte is 8.
    /// </summary>
    internal static readonly SignedEightEight BabyFallGravity = SignedEightEight.FromPixelFraction(1, 32);

    /// <summary>The baby sprite's child (body part 1) anchor: grasped baby = Ridley position + (-16, +22).</summary>
    internal static readonly Offset16<RoomPixels> BabyArmsAnchor = new(-16, 22);

    /// <summary>The baby sprite's weapon-position offset: the baby's dropped/floor pose is + (14, +66).</summary>
    internal static readonly Offset16<RoomPixels> BabyFeetAnchor = new(14, 66);
}
