/*
 * Runs the dead Torizo corpse from spawn to its end. Each initialized place is added to a shared
 * list, made solid to Samus and animated, and given a state in the Waiting phase. On every AI
 * update, a custom hitbox check against Samus runs first. An overlap, a touch, bomb damage or
 * (while still awaiting contact) a power bomb switches the corpse to Rotting and sets it to ignore
 * Samus. A per-phase table then decides what the update does: it steps the pre-rot wait, or drops
 * the corpse, grows the sand mound and steps the rot, spawning dust for each finished row until
 * the phase becomes Finished. The sand heap is drawn for every listed corpse.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>Dead Torizo: a corpse that rots away trailing airborne sand.</summary>
internal sealed partial class DeadTorizoBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>,
    IEnemyEntityFactory, IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Places are appended by InitializeDeadTorizo and never removed here; drawing walks this list
    /// and skips any place whose entity is no longer a DeadTorizoEntity.
    /// </summary>
    private readonly List<RoomEnemyPlace> _corpses = new();

    internal DeadTorizoBehavior(EnemyRoomBinding room, EnemyFrameContext frameContext,
        EnemyProjectileEngine projectiles, EnemyPresentation presentation, EnemyAudioQueue audio)
    {
        _audio = audio;
        _room = room;
        _frameContext = frameContext;
        _projectiles = projectiles;
        _presentation = presentation;
    }

    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common)
        => EnemyOccupant.Running(new DeadTorizoEntity(this, occupant, place, common));

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.CorpseTorizo];

    /// <summary>
    /// Starts the animation on the Stationary segment and builds a 96-step rot schedule, matching
    /// RowCount, with an initial fall speed of 1/32 pixel per update.
    /// </summary>
    internal DeadTorizoEnemyState InitializeDeadTorizo(RoomEnemyPlace place)
    {
        _corpses.Add(place);
        place.Contact = place.Contact.With(EnemyContact.SolidToSamus);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        AnimationPlayback<DeadTorizoSegment> playback =
            EnemyAnimationPlayback.Start(place, DeadTorizoAnimations.StartingWith(DeadTorizoSegment.Stationary));
        return new DeadTorizoEnemyState(new CorpseRotSchedule(96), CorpsePhase.Waiting)
        {
            Playback = playback,
            FallSpeed = DeadTorizoCorpseDefinitions.StartingFallSpeed
        };
    }

    /// <summary>
    /// Built on first access through the field-backed getter and reused after that. Both waiting
    /// phases share WaitToRot, and Finished is a no-op, so the corpse stays put once the rot ends.
    /// </summary>
    private IdentityTable<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTorizoEnemyState>>
        RunDeadTorizoMainForDeadTorizoPhase
    {
        get => field ??= new IdentityTable<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTorizoEnemyState>>(
            new Dictionary<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTorizoEnemyState>>
            {
                [CorpsePhase.Waiting] = WaitToRot,
                [CorpsePhase.PreRotDelay] = WaitToRot,
                [CorpsePhase.Rotting] = (place, samus, state) => RunDeadTorizoRotting(place, state),
                [CorpsePhase.Finished] = (place, samus, state) => { }
            });
    }

    private void WaitToRot(RoomEnemyPlace place, SamusState samus, DeadTorizoEnemyState state)
    {
        // CorpseRotWait decides the next phase from the place, Samus and the pre-rot countdown.
        state.Phase = CorpseRotWait.Step(state.Phase, place, samus, state.PreRotDelay);
        // When the wait turns into Rotting, the first rot step runs in this same update instead of
        // the next one.
        if (state.Phase == CorpsePhase.Rotting)
        {
            RunDeadTorizoRotting(place, state);
        }
    }

    internal void RunDeadTorizoMain(RoomEnemyPlace place, DeadTorizoEnemyState state,
        SamusState samus)
    {
        // The overlap test is skipped once IgnoresSamus is set, which is how
        // TriggerDeadTorizoRotting stops the corpse from reacting to Samus again.
        if (!place.Contact.HasAny(EnemyContact.IgnoresSamus) && DeadTorizoCustomHitboxOverlaps(place, samus))
        {
            TriggerDeadTorizoRotting(place, state);
        }

        // The dispatch comes after the trigger, so a contact in this update already runs the
        // Rotting handler.
        RunDeadTorizoMainForDeadTorizoPhase[state.Phase](place, samus, state);
    }

    private void RunDeadTorizoRotting(RoomEnemyPlace place, DeadTorizoEnemyState state)
    {
        // Gravity is added before the move. From 1/32 (8/256), the first rotting update moves the
        // corpse by 9/256 of a pixel, the next by 10/256, and so on.
        state.FallSpeed += DeadTorizoCorpseDefinitions.RotGravity;
        place.Position = place.Position.WithY(place.Position.Y.MovedBy(state.FallSpeed));
        state.SandForming.Step();
        // Step returning false means the schedule has no rows left; Finished then makes every
        // later update a no-op.
        if (!state.Rot.Step(state.Rows.MoveRow, _ => FinishDeadTorizoCorpseRow()))
        {
            state.Phase = CorpsePhase.Finished;
        }
    }

    /// <summary>The recorded attack-damage bit: stop awaiting Samus contact and let the rot run to fruition.</summary>
    internal static void TriggerDeadTorizoRotting(RoomEnemyPlace place, DeadTorizoEnemyState state)
    {
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        state.Phase = CorpsePhase.Rotting;
    }

    /// <summary>
    /// A power bomb only starts the rot while the corpse is still awaiting Samus contact.
    /// </summary>
    internal static void TriggerDeadTorizoPowerBomb(RoomEnemyPlace place, DeadTorizoEnemyState deadTorizoEnemyState)
    {
        if (!place.Contact.HasAny(EnemyContact.IgnoresSamus))
        {
            TriggerDeadTorizoRotting(place, deadTorizoEnemyState);
        }
    }

    /// <summary>
    /// For each touch rectangle, the edge facing Samus is chosen: Bottom when Samus's Y is at or
    /// past the corpse's, Top otherwise. The separation is Samus's radius plus that edge's size
    /// minus the distance between them, and a negative result means a miss on that axis. For
    /// example, a radius of 21, an edge of 40 and a distance of 50 give 11, so they overlap.
    /// </summary>
    private static bool DeadTorizoCustomHitboxOverlaps(RoomEnemyPlace place, SamusState samus)
    {
        SamusKinematicsState s = samus.Kinematics;
        foreach (EnemyHitboxRectangle hitbox in DeadTorizoTouchDefinitions.TouchHitboxes)
        {
            int verticalDistance = s.Position.Y.Whole - place.Position.Y.Whole;
            int torizoVertical = Math.Abs(verticalDistance >= 0 ? hitbox.Bottom : hitbox.Top);
            int separationY = s.Radius.Y + torizoVertical - Math.Abs(verticalDistance);
            if (separationY < 0)
            {
                continue;
            }

            int torizoHorizontal =
                Math.Abs(s.Position.X.Whole - place.Position.X.Whole >= 0 ? hitbox.Right : hitbox.Left);
            int horizontalDistance = Math.Abs(s.Position.X.Whole - place.Position.X.Whole);
            int separationX = s.Radius.X + torizoHorizontal - horizontalDistance;
            if (separationX < 0)
            {
                continue;
            }

            // On the first overlapping rectangle, Samus gets an extra displacement of at least 4
            // pixels across and exactly 4 down, and later rectangles are not checked.
            s.ExtraDisplacement = FixedVector<RoomPixels>.FromWholePixels(
                new Offset16<RoomPixels>(Math.Max(separationX, 4), 4));
            return true;
        }

        return false;
    }

    private void FinishDeadTorizoCorpseRow()
    {
        // The random roll picks a horizontal spread added to DustOrigin.X, while the dust height
        // stays fixed at DustOrigin.Y.
        int roll = _room.Random.Read();
        _projectiles.SpawnDustOrExplosion(
            new Position16<RoomPixels>(CorpseDustDefinitions.TorizoSpread.Of(roll) + DeadTorizoCorpseDefinitions.DustOrigin.X,
                DeadTorizoCorpseDefinitions.DustOrigin.Y),
            DustExplosionAnimation.CorpseDustCloud);
        // The sound plays only on updates where the dust cadence is due for the current enemy pass
        // count, not on every finished row.
        if (CorpseCadenceDefinitions.DustSound.IsDue(_frameContext.EnemyPassCount))
        {
            _audio.QueueEnemySound((SoundEffectId)EnemySound.LiquidDamage, SoundRequestPriority.Normal);
        }
    }

    internal static CorpseRotRows ShownDeadTorizoRows(DeadTorizoEnemyState deadTorizoEnemyState)
        => deadTorizoEnemyState.Rows.Shown;

    internal static CorpseRotRows ShownSand(DeadTorizoEnemyState state)
    {
        // The mound shows from its bottom edge upward, one finished row per 15 pile-up updates.
        int shownLines = state.SandForming.Age / 15;
        // An age of 45 gives 3 shown lines, which are rows 13 to 15 of 16.
        return CorpseRotRows.Showing(16, row => row >= 16 - shownLines);
    }

    internal void DrawDeadTorizoSandHeap(SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
    {
        foreach (RoomEnemyPlace place in _corpses)
        {
            // The property pattern both filters out places reused by other entities and pulls that
            // corpse's state for the mound mask.
            if (place.Entity is DeadTorizoEntity { State: var state })
            {
                _presentation.PublishEncounterFrame(sprites, new SpriteSource(SpriteSourceKind.DeadTorizoSandHeap),
                    EnemyFrameId.DeadTorizoRubbleMound, DeadTorizoArtworkDefinitions.SandHeapPlace.RelativeToCamera(camera),
                    PictureShading.Standard, ShownSand(state), ActorLayering.InDrawOrder);
            }
        }
    }

    internal static void ReplaceDeadTorizoBombDamage(EnemyBombContext c, DeadTorizoEnemyState deadTorizoEnemyState)
    {
        TriggerDeadTorizoRotting(c.Enemy, deadTorizoEnemyState);
    }

    /// <summary>
    /// The playback is copied to a local because a property cannot be passed by ref, then written
    /// back after PlaySilently updates it.
    /// </summary>
    internal static void AdvanceDeadTorizoTypedAnimation(RoomEnemyPlace place, DeadTorizoEnemyState state)
    {
        if (place.AnimationClock.Expire())
        {
            AnimationPlayback<DeadTorizoSegment> playback = state.Playback;
            EnemyAnimationPlayback.PlaySilently(place, DeadTorizoAnimations.Segments, ref playback);
            state.Playback = playback;
        }
    }

    internal void RunDeadTorizoMainAi(RoomEnemyPlace place, DeadTorizoEnemyState deadTorizoEnemyState, IEnemyAiFrame frame)
    {
        RunDeadTorizoMain(place, deadTorizoEnemyState, frame.Samus);
    }

    /// <summary>
    /// These map reaction stages onto the common reaction records: the power bomb stage replaces
    /// the common handling, and the shot stage runs before the super missile quake.
    /// </summary>
    internal static EnemyPowerBombReaction DeadTorizoPowerBombReaction(EnemyPowerBombStage startsRot) => new() { ReplacesCommon = startsRot };
    internal static EnemyShotReaction DeadTorizoShotReaction(EnemyShotStage marksShotAndRots) => new() { BeforeSuperMissileQuake = marksShotAndRots };
    internal static void ReactToDeadTorizoTouch(EnemyTouchContext context, DeadTorizoEnemyState deadTorizoEnemyState) => TriggerDeadTorizoRotting(context.Place, deadTorizoEnemyState);
}
