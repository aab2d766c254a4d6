/*
 * Runs the Ceres door enemies. Start builds a door's animation state and picks its palette.
 * AdvanceAnimation then steps that state each time the place's animation clock expires. Cues
 * reached during playback go through a lookup table, and a table entry may return a segment that
 * playback restarts at. One Ridley room door can be attached; while its look is Overlay,
 * PublishRidleyRoomDoorOverlay draws its closed frame, shaken sideways by the room earthquake.
 * ShadeGameplay adds the elevator-room glow whenever a glow step is set.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>Owns the runtime of Ceres' doors, including the Ridley room door.</summary>
internal sealed partial class CeresDoorBehavior(
    CeresDoorBehaviorDependencies dependencies) : IEnemySpecies, IGameplayShadingSource
{
    /// <summary>
    /// This initializer is first, so a null dependencies argument fails here, before the later
    /// initializers read dependencies.Room and the other members.
    /// </summary>
    private readonly RoomEarthquake _earthquake = Ensure.NotNull(dependencies, nameof(dependencies)).Earthquake;
    /// <summary>
    /// Null until AttachRidleyRoomDoor is called; a later attach replaces the earlier door.
    /// </summary>
    private CeresRidleyRoomDoor? _ridleyRoomDoor;

    internal EnemyRoomBinding Room { get; } = dependencies.Room;
    internal EnemyAudioQueue Audio { get; } = dependencies.Audio;
    internal EnemyPresentation Presentation { get; } = dependencies.Presentation;
    internal EnemyProjectileEngine Projectiles { get; } = dependencies.Projectiles;
    internal ICeresEscapeStatus Escape { get; } = dependencies.CeresEscape;
    internal CeresEscapeQuake EscapeQuake { get; } = new(
        dependencies.Room,
        dependencies.Earthquake,
        dependencies.CeresEscape);

    /// <summary>
    /// Null means ShadeGameplay adds no glow.
    /// </summary>
    internal int? ElevatorRoomGlowStep { get; set; }

    /// <summary>
    /// Names for the segments a door can start in; the cue table below jumps to these same
    /// segments.
    /// </summary>
    internal const CeresDoorSegment DoorClosedAnimation
        = CeresDoorSegment.Closed;

    internal const CeresDoorSegment DoorClosingAnimation
        = CeresDoorSegment.Close;

    internal const CeresDoorSegment DoorWaitingAnimation
        = CeresDoorSegment.ClosedWait;

    internal const CeresDoorSegment RidleyRoomDoorWaitingAnimation
        = CeresDoorSegment.RidleyRoomDoorWait;

    internal const CeresDoorSegment ElevatorRoomWallDoorAnimation
        = CeresDoorSegment.Door;

    internal void AttachRidleyRoomDoor(RoomEnemyPlace door, CeresDoorAnimationState state)
    {
        // Keeps the place together with its state so the overlay can read both the position and
        // the current look.
        _ridleyRoomDoor = new CeresRidleyRoomDoor(
            Ensure.NotNull(door, nameof(door)),
            Ensure.NotNull(state, nameof(state)));
    }

    internal void PublishRidleyRoomDoorOverlay(
        SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        CeresRidleyRoomDoor? overlayDoor = _ridleyRoomDoor;
        // Draws nothing until a door is attached, or while the ShowOverlay cue has not set the
        // Overlay look. MakeVisibleAndShowActor switches the look back to Actor.
        if (overlayDoor is null || overlayDoor.Door.Look != CeresRidleyRoomDoorLook.Overlay)
            return;

        RoomEnemyPlace place = overlayDoor.Place;
        // The shake is horizontal only; the vertical offset stays 0.
        int offset = CeresDoorQuake.XOffset(_earthquake.RemainingFrames);
        Presentation.PublishEncounterFrame(
            sprites,
            new SpriteSource(SpriteSourceKind.CeresDoorOverlay),
            EnemyFrameId.CeresRidleyRoomDoorClosed,
            ScreenConversions.RelativeToCamera(
                place.Position.Whole + new Offset16<RoomPixels>(offset, 0),
                camera),
            PictureShading.Standard,
            layering: ActorLayering.InDrawOrder);
    }

    /// <summary>Shades the room with the elevator-room glow step, if one is set.</summary>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));

        if (ElevatorRoomGlowStep is int step)
            frame.Shade(GameplayPictures.Room, CeresDoorShades.ElevatorRoomGlow(step));
    }

    internal CeresDoorAnimationState Start(
        RoomEnemyPlace place,
        HorizontalDirection facing,
        CeresDoorSegment animation)
    {
        Ensure.NotNull(place, nameof(place));
        // Restarting the clock makes the first segment run its full first frame.
        place.AnimationClock.Restart();
        CeresDoorAnimationState state = new()
        {
            Facing = facing,
            Playback = new AnimationPlayback<CeresDoorSegment>(
                CeresDoorAnimations.StartingWith(facing, animation),
                AnimationPlace.StartOfAnimation)
        };
        // The palette is chosen once, at start; the escape status is only checked again through
        // the cue table.
        place.Shading = Escape.CeresStatus != CeresEscapeStatus.Inactive
            ? CeresDoorShades.InEscapingColours
            : CeresDoorShades.InNormalColours;
        return state;
    }

    internal void AdvanceAnimation(
        RoomEnemyPlace place,
        CeresDoorAnimationState state,
        SamusState samus)
    {
        Ensure.NotNull(place, nameof(place));
        // The playback is left untouched until the clock expires.
        if (!place.AnimationClock.Expire())
            return;

        // Assumes the state came from Start, which sets Playback. The value is copied out,
        // advanced by ref, and stored back at the end.
        AnimationPlayback<CeresDoorSegment> playback = state.Playback.Value;
        // For each cue, a non-null segment from ApplyCue restarts playback at that segment for the
        // same facing; null lets playback continue.
        EnemyAnimationPlayback.Play(
            place,
            CeresDoorAnimations.Segments(state.Facing),
            ref playback,
            cue => ApplyCue(place, state, samus, cue) is { } replacement
                ? new AnimationContinuation<CeresDoorSegment>(
                    CeresDoorAnimations.StartingWith(state.Facing, replacement),
                    AnimationPlace.StartOfAnimation)
                : null);
        // Without this write-back the advance done on the local copy is lost.
        state.Playback = playback;
    }

    /// <summary>
    /// Built once per instance on first use. The three plain door cues return to Closed, Close or
    /// ClosedWait only when Samus is away, so near Samus the animation moves on.
    /// RidleyRoomDoorWaits keeps jumping to RidleyRoomDoorWait until the area boss is defeated.
    /// ElevatorRoomWallAppears jumps to Door only while no escape is running. Every other cue
    /// changes flags, look or audio and returns null.
    /// </summary>
    private IdentityTable<CeresDoorCueKind, Func<RoomEnemyPlace, CeresDoorAnimationState, SamusState, CeresDoorSegment?>> ApplyCueForCeresDoorCueKind
        => field ??= new(new Dictionary<CeresDoorCueKind, Func<RoomEnemyPlace, CeresDoorAnimationState, SamusState, CeresDoorSegment?>>
        {
            [CeresDoorCueKind.DoorAppears] = (place, state, samus) => IsSamusAway(place, samus)
                ? CeresDoorSegment.Closed
                : null,
            [CeresDoorCueKind.DoorStandsOpen] = (place, state, samus) => IsSamusAway(place, samus)
                ? CeresDoorSegment.Close
                : null,
            [CeresDoorCueKind.DoorStandsClosed] = (place, state, samus) => IsSamusAway(place, samus)
                ? CeresDoorSegment.ClosedWait
                : null,
            [CeresDoorCueKind.RidleyRoomDoorWaits] = (place, state, samus) => Room.Services.Bosses.IsDefeated(
                DefeatedBosses.AreaBoss)
                ? null
                : CeresDoorSegment.RidleyRoomDoorWait,
            [CeresDoorCueKind.ElevatorRoomWallAppears] = (place, state, samus) => Escape.CeresStatus == CeresEscapeStatus.Inactive
                ? CeresDoorSegment.Door
                : null,
            [CeresDoorCueKind.MakeIntangible] = (place, state, samus) =>
            {
                // With IgnoresSamus set, the door ignores contact with Samus; MakeTangible removes
                // the flag.
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
                return null;
            },
            [CeresDoorCueKind.MakeTangible] = (place, state, samus) =>
            {
                place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
                return null;
            },
            [CeresDoorCueKind.ShowOverlay] = (place, state, samus) =>
            {
                // Only affects drawing if this is the attached Ridley room door's state.
                state.Look = CeresRidleyRoomDoorLook.Overlay;
                return null;
            },
            [CeresDoorCueKind.MakeInvisible] = (place, state, samus) =>
            {
                // MakeVisible and MakeVisibleAndShowActor clear this Hidden flag.
                place.Presence = place.Presence.With(EnemyPresence.Hidden);
                return null;
            },
            [CeresDoorCueKind.MakeVisibleAndShowActor] = (place, state, samus) =>
            {
                state.Look = CeresRidleyRoomDoorLook.Actor;
                place.Presence = place.Presence.Without(EnemyPresence.Hidden);
                return null;
            },
            [CeresDoorCueKind.MakeVisible] = (place, state, samus) =>
            {
                place.Presence = place.Presence.Without(EnemyPresence.Hidden);
                return null;
            },
            [CeresDoorCueKind.PlayOpeningSound] = (place, state, samus) =>
            {
                // The sound is queued at Normal priority.
                Audio.QueueEnemySound(RoomSound.CeresDoorOpening, SoundRequestPriority.Normal);
                return null;
            },
        });

    private CeresDoorSegment? ApplyCue(
        RoomEnemyPlace place,
        CeresDoorAnimationState state,
        SamusState samus,
        CeresDoorCue cue)
    {
        // Each cue kind maps to exactly one table entry.
        return ApplyCueForCeresDoorCueKind[cue.Kind](place, state, samus);
    }

    private static bool IsSamusAway(RoomEnemyPlace place, SamusState samus)
    {
        // Samus counts as away if either axis is 48 pixels or more apart. For example, dx 40 and
        // dy 50 is away, while dx 47 and dy 47 is near.
        int horizontal = Math.Abs(place.Position.X.Whole - samus.Position.X.Whole);
        int vertical = Math.Abs(place.Position.Y.Whole - samus.Position.Y.Whole);
        return horizontal >= 48
            || vertical >= 48;
    }
}
