/*
 * Keeps the Ceres Ridley fight's own state on top of the shared Ridley encounter base, whose
 * generic phase storage backs Phase. The countdowns, baby and warning are set once and then only
 * read through getters.
 */
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

[StateGraph]
public sealed partial class CeresRidleyState : RidleyEncounterState
{
    public CeresRidleyPhase Phase { get => FightPhase<CeresRidleyPhase>(); internal set => SetFightPhase(value); }
    internal RoomWarning Warning { get; }
    public int HitCounter { get; internal set; }
    public BossCountdown HoverWait { get; } = new();
    public BossCountdown FireballMoveWait { get; } = new();
    public Position16<RoomPixels> FireballBasePosition { get; internal set; }
    public CeresBaby Baby { get; }
    internal override bool CarriesSamus
        => false;

    internal CeresRidleyState(Position16<RoomPixels> body, RoomWarning warning)
        : base(new RidleyFlightState(RidleyFacing.Left, CeresRidleyArenaDefinitions.MovementMinimum, CeresRidleyArenaDefinitions.MovementMaximum, RidleyWingDefinitions.CeresFirstPose), new RidleyTailState(15))
    {
        // The baby starts at Ridley's body position, offset by the arena's arms anchor.
        Baby = new CeresBaby(body + CeresRidleyArenaDefinitions.BabyArmsAnchor);
        Warning = Ensure.NotNull(warning, nameof(warning));
        // Tail is built by the base constructor, so it already exists by this line.
        Tail.IdleWhipEnabled = true;
    }
}
