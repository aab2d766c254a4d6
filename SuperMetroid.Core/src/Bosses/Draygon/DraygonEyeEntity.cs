/*
 * The eye entity either takes a ready part or builds one from its place and the shared Draygon
 * state. Each frame, it runs the behavior's eye routine with that encounter and Samus.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>Eye runtime object after mouth collision detaches it from Draygon's body.</summary>
internal sealed partial class DraygonEyeEntity : DraygonEntity
{
    public DraygonEyeEntity(
        DraygonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, BossArtworkBinding bossArtwork, DraygonPart part)
        : base(species, occupant, place, common, bossArtwork) => Part = part;

    /// <summary>
    /// Builds the eye part before chaining, so Part is set by the time any AI or animation call
    /// reads it.
    /// </summary>
    internal DraygonEyeEntity(
        DraygonBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, BossArtworkBinding bossArtwork, DraygonEnemyState draygon)
        : this(species, occupant, place, common, bossArtwork,
            DraygonParts.InitializeDraygonEye(place, draygon)) { }

    internal override DraygonPart Part { get; }

    /// <summary>
    /// The frame is checked before its Samus is read.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.Parts.RunDraygonEyeMain(Encounter, Ensure.NotNull(frame, nameof(frame)).Samus);
}
