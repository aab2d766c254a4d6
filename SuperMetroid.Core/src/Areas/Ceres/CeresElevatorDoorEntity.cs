/*
 * Drives the Ceres elevator door enemy through three phases kept in its own door state. Intact
 * animates the elevator platform and room glow from the frame counter and watches the escape
 * status. Exploding spawns dust or explosions at cycling offsets around the door, with a sound,
 * until the rumble countdown ends. The door then hides itself, records the destruction in the
 * escape status and keeps animating platform and glow. The door animation state is created through
 * the shared door behavior and advanced on each animation cue.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresElevatorDoorEntity : CommonParticipationEnemyEntity, IEnemyInitialization
{
    private CeresDoorBehavior doors;
    private RoomFloor floor;
    /// <summary>
    /// Length of the exploding phase in updates. When it runs out the door is destroyed.
    /// </summary>
    private const int RumbleDuration = 49;
    /// <summary>
    /// Wait in updates between one explosion spawn and the next.
    /// </summary>
    private const int RumbleInterval = 5;

    private readonly CeresDoorAnimationState ownState;
    private readonly CeresElevatorDoorState ownDoor;

    private IdentityTable<CeresElevatorDoorPhase, Action<CeresElevatorDoorState>>? runMainAiForCeresElevatorDoorPhase;

    public CeresElevatorDoorEntity(
        CeresDoorBehavior doors,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RoomFloor floor,
        CeresDoorAnimationState ownState)
        : base(occupant, place, common)
    {
        this.doors = doors;
        this.floor = floor;
        this.ownState = ownState;
        ownDoor = new CeresElevatorDoorState
        {
            Phase = CeresElevatorDoorPhase.Intact
        };
    }

    /// <summary>
    /// Builds its own animation state by starting a right-facing elevator door segment at this
    /// place through the shared door behavior.
    /// </summary>
    internal CeresElevatorDoorEntity(
        CeresDoorBehavior doors,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RoomFloor floor)
        : this(
            doors,
            occupant,
            place,
            common,
            floor,
            doors.Start(
                place,
                HorizontalDirection.Right,
                CeresDoorSegment.ElevatorDoor))
    {
    }

    public void Initialize()
    {
        doors.Presentation.ShowLook(CeresElevatorDoorLookDefinitions.OverlayLook);
    }

    /// <summary>
    /// Built on first use, this maps each phase to its per-update handler, so RunMainAi needs no
    /// switch.
    /// </summary>
    private IdentityTable<CeresElevatorDoorPhase, Action<CeresElevatorDoorState>> RunMainAiForCeresElevatorDoorPhase =>
        runMainAiForCeresElevatorDoorPhase ??=
            new IdentityTable<CeresElevatorDoorPhase, Action<CeresElevatorDoorState>>(
                new Dictionary<CeresElevatorDoorPhase, Action<CeresElevatorDoorState>>
                {
                    [CeresElevatorDoorPhase.Intact] = state =>
                    {
                        CycleGlowAndPlatform();

                        // Either status starts the explosion, so a door whose status already reads
                        // destroyed also goes through the exploding phase.
                        if (doors.Escape.CeresStatus
                            is CeresEscapeStatus.SelfDestructStarted
                            or CeresEscapeStatus.ElevatorDoorDestroyed)
                        {
                            state.Phase = CeresElevatorDoorPhase.Exploding;
                            // Both countdowns and the offset sequence are reset here, so every
                            // explosion run starts from the first offset.
                            state.Rumble = UpdateCountdown.Lasting(RumbleDuration);
                            state.ExplosionWait = UpdateCountdown.LastingOneUpdate();
                            state.NextExplosion =
                                CyclingSequence<Offset16<RoomPixels>>.StartOf(CeresDoorRumbleGeometryDefinitions.ExplosionOffsets);
                        }
                    },
                    [CeresElevatorDoorPhase.Exploding] = state => Explode(),
                    [CeresElevatorDoorPhase.Destroyed] = state => CycleGlowAndPlatform()
                });

    public void RunMainAi(IEnemyAiFrame frame)
    {
        CeresElevatorDoorState e = ownDoor;
        RunMainAiForCeresElevatorDoorPhase[e.Phase].Invoke(e);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        doors.AdvanceAnimation(Place, ownState, context.Samus);
    }

    private void Explode()
    {
        CeresElevatorDoorState d = ownDoor;

        // The rumble is checked first, so the update on which it expires spawns no explosion and
        // only finishes the door.
        if (d.Rumble.Count())
        {
            Place.Presence = Place.Presence.With(EnemyPresence.Hidden);
            d.Phase = CeresElevatorDoorPhase.Destroyed;
            // Publishing the status lets other code see the door is gone, and the Intact handler
            // treats this status as a trigger.
            doors.Escape.CeresStatus = CeresEscapeStatus.ElevatorDoorDestroyed;

            return;
        }

        if (!d.ExplosionWait.Count())
        {
            return;
        }

        d.ExplosionWait.Restart(RumbleInterval);

        // Each explosion is placed at an offset from the door, and the sequence then moves to its
        // next offset.
        Position16<RoomPixels> position = Place.Position.Whole + d.NextExplosion.Current;
        d.NextExplosion = d.NextExplosion.Next;

        // A random roll decides whether this explosion is the big one from above or a normal one.
        DustExplosionAnimation explosion = CeresDoorQuakeDefinitions.RumbleExplosion.IsTakenBy(doors.Room.Random.Generate())
            ? DustExplosionAnimation.BigExplosionFromAbove
            : DustExplosionAnimation.Normal;

        doors.Projectiles.SpawnDustOrExplosion(position, explosion);
        doors.Audio.QueueEnemySound((SoundEffectId)EnemySound.BigExplosion, SoundRequestPriority.Normal);
    }

    private void CycleGlowAndPlatform()
    {
        // The platform picture and the glow step both come from the same frame counter, so they
        // stay in step.
        int step = Place.FrameCounter;
        floor.Show(CeresFloorAnimation.ElevatorPlatformFrameForPhase(CeresDoorCadenceDefinitions.PlatformPicture.StepAt(step)));
        doors.ElevatorRoomGlowStep = CeresDoorCadenceDefinitions.GlowStep.StepAt(step);
    }
}
