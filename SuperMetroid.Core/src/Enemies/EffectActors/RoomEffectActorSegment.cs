/*
 * Names the retained segments of the room's effect actors: one per kind in Kinds, plus two cycle
 * segments for the Metroid electricity and Metroid shell kinds. A kind segment and its cycle share
 * Actor and differ only in IsCycle, so record equality keeps the two apart. All builds the full
 * list anew on each read.
 */
namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// A retained segment of the room's effect actors.
/// </summary>
internal readonly partial record struct RoomEffectActorSegment : IStateGraphNode
{
    internal RoomEffectActorKind Actor { get; }

    /// <summary>
    /// Whether the segment is the kind's cycle rather than the kind itself.
    /// </summary>
    internal bool IsCycle { get; private init; }

    /// <summary>
    /// Private, so segments come only from Of or the two cycle properties; IsCycle stays false
    /// unless an initializer sets it.
    /// </summary>
    private RoomEffectActorSegment(RoomEffectActorKind actor) => Actor = actor;

    internal static RoomEffectActorSegment MetroidElectricityCycle { get; } = new(
        RoomEffectActorKind.MetroidElectricity) { IsCycle = true };
    internal static RoomEffectActorSegment MetroidShellCycle { get; } = new(
        RoomEffectActorKind.MetroidShell) { IsCycle = true };

    /// <summary>
    /// The order here sets the order of the kind segments in All.
    /// </summary>
    internal static IReadOnlyList<RoomEffectActorKind> Kinds { get; } =
    [
        RoomEffectActorKind.SmallExplosion,
        RoomEffectActorKind.Smoke,
        RoomEffectActorKind.DudShot,
        RoomEffectActorKind.RisingDustPuff,
        RoomEffectActorKind.SmokePuff,
        RoomEffectActorKind.BigExplosion,
        RoomEffectActorKind.ShortBigDustCloud,
        RoomEffectActorKind.BigDustCloud,
        RoomEffectActorKind.DraygonBreathBubbles,
        RoomEffectActorKind.NuclearWaffleBody,
        RoomEffectActorKind.NuclearWaffleRightExplosion,
        RoomEffectActorKind.NuclearWaffleLeftExplosion,
        RoomEffectActorKind.NuclearWaffleSplash,
        RoomEffectActorKind.FallingSparkTrail,
        RoomEffectActorKind.MetroidElectricity,
        RoomEffectActorKind.MetroidShell,
        RoomEffectActorKind.YappingMawBaseFacingDown,
        RoomEffectActorKind.YappingMawBaseFacingUp,
        RoomEffectActorKind.EvirFacingLeft,
        RoomEffectActorKind.EvirFacingRight,
        RoomEffectActorKind.DraygonFoam,
        RoomEffectActorKind.HitBurst,
    ];

    internal static IEnumerable<RoomEffectActorSegment> All
    {
        get
        {
            // Kind segments come first in Kinds order, then the two cycles: 22 kinds plus 2 gives
            // 24 entries, in a new list on each read.
            var segments = new List<RoomEffectActorSegment>();
            segments.AddRange(Kinds.Select(Of));
            segments.Add(MetroidElectricityCycle);
            segments.Add(MetroidShellCycle);
            return segments.AsReadOnly();
        }
    }

    /// <summary>
    /// A segment built here has IsCycle false, so it equals any other non-cycle segment of the same
    /// kind.
    /// </summary>
    internal static RoomEffectActorSegment Of(RoomEffectActorKind actor) => new(actor);
}
