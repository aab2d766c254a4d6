/*
 * Runs the Tourian statue room. Four statue block animations are stepped each update, and their
 * cues reach the statue actors, story events and colour effects through StatueCueTarget. Once
 * every statue's grey event is set and no release is in progress, a three-phase descent holds for
 * 301 updates and then lowers the statues until the offset reaches -240. At that point it spawns a
 * crumbling access floor and sets TourianUnlocked. If the assist or that event is already present,
 * the room starts in its opened state instead.
 */
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

public sealed partial class TourianStatueSequence : IDisplayLatch
{
    private readonly RoomEarthquake _earthquake;
    private readonly ITourianStatueActors _statue;
    private readonly SamusFrameState _player;
    private readonly RoomLevelData _level;
    private readonly RoomScrollGrid _scrolls;
    private readonly ArtworkFrameSelections _artworkFrames;
    private readonly RoomFxOverlayState _roomFxOverlay;
    private readonly ColourEffectSystem _roomColourEffects;
    private readonly SharedGameState _system;
    private readonly ActiveAssists _assists;
    private readonly GameplayTimeFreeze _freeze;
    /// <summary>
    /// Starts ended, so nothing counts until StepDescent restarts it on entering Holding.
    /// </summary>
    private readonly UpdateCountdown _hold = UpdateCountdown.Ended();
    private TourianStatueDescentPhase _descentPhase = TourianStatueDescentPhase.AwaitingReleases;

    internal TourianStatueSequence(
        TourianStatueSequenceDependencies dependencies,
        TourianStatueSequenceRoom room)
    {
        // Only the room bundle and its members are null-checked here; dependency members are taken
        // as given.
        Ensure.NotNull(room);
        _earthquake = Ensure.NotNull(room.Earthquake);
        Room = Ensure.NotNull(room.StatueRoom);
        _statue = Ensure.NotNull(room.Statue);
        _player = dependencies.Player;
        _level = Ensure.NotNull(room.Level);
        _scrolls = Ensure.NotNull(room.Scrolls);
        _artworkFrames = Ensure.NotNull(room.ArtworkFrames);
        _roomFxOverlay = Ensure.NotNull(room.FxOverlay);
        _roomColourEffects = Ensure.NotNull(room.ColourEffects);
        _system = dependencies.System;
        _assists = dependencies.Assists;
        _freeze = dependencies.Freeze;
        // Runs at construction, so the statues and scroll cells are already set up before the
        // first step.
        Begin(Ensure.NotNull(room.RoomObjects));
    }

    internal TourianStatueRoom Room { get; }

    internal int VerticalOffset => Room.StatueOffset;

    /// <summary>
    /// Changes only in LatchDisplay and in a restart, so drawing sees the offset as it was at the
    /// last latch while VerticalOffset keeps moving.
    /// </summary>
    public int DisplayedVerticalOffset { get; private set; }

    internal List<StatueBlockAnimation> Statues { get; } = [];

    void IDisplayLatch.LatchDisplay()
    {
        DisplayedVerticalOffset = VerticalOffset;
    }

    internal const TourianStatueBlockSegment AlreadyGreyAnimation = TourianStatueBlockSegment.AlreadyGrey;
    internal const TourianStatueBlockSegment ReleaseAnimation = TourianStatueBlockSegment.Release;
    internal const TourianStatueBlockSegment WaitingAnimation = TourianStatueBlockSegment.Oscillate;

    /// <summary>
    /// Puts every field back to its constructed state before calling Begin again. Clearing Statues
    /// matters because SpawnStatueAnimations appends, which would otherwise leave eight entries.
    /// Whether the statues actually come up open is still decided inside Begin.
    /// </summary>
    internal void RestartWithStatuesOpen(RoomObjectSystem roomObjects)
    {
        Statues.Clear();
        _descentPhase = TourianStatueDescentPhase.AwaitingReleases;
        _hold.End();
        Room.Descent = SignedSixteenSixteen.Zero;
        DisplayedVerticalOffset = 0;
        Begin(roomObjects);
    }

    private void Begin(RoomObjectSystem roomObjects)
    {
        SpawnStatueAnimations();
        // Already-open path: descent is set to 240 whole pixels, the access floor is spawned clear
        // rather than crumbling, and both scroll cells are opened. Otherwise only the upper cell
        // opens, aligned to top, and the lower stays closed until the descent ends.
        if (_assists.Current.TourianStatuesOpen || _system.HasEvent(StoryEvent.TourianUnlocked))
        {
            Room.Descent = SignedSixteenSixteen.FromWholePixels(240);
            roomObjects.Tourian.SpawnTourianAccess(_level, TourianAccessFloor.Clear);
            EnableScrolling();
            return;
        }
        _scrolls.SetRoomScreen(
            TourianStatueSequenceDefinitions.UpperScrollCell,
            RoomScrollState.OpenAlignedToTop);
        _scrolls.SetRoomScreen(
            TourianStatueSequenceDefinitions.LowerScrollCell,
            RoomScrollState.Closed);
    }

    private void SpawnStatueAnimations()
    {
        // StepBlockAnimations walks the statues in this order, so the order decides which statue's
        // cues run first within an update.
        void Spawn(TourianStatue statue) =>
            Statues.Add(new(
                TourianStatueAnimationDefinitions.Statues[statue]));
        Spawn(TourianStatue.Kraid);
        Spawn(TourianStatue.Phantoon);
        Spawn(TourianStatue.Draygon);
        Spawn(TourianStatue.Ridley);
    }

    public void StepBlockAnimations()
    {
        // Only the assist skips block animation. With TourianUnlocked set, the statues still
        // animate, and their cues can jump straight to the already-grey segment.
        if (_assists.Current.TourianStatuesOpen) return;
        foreach (var statue in Statues)
        {
            var definition = statue.Definition;
            var animations = statue.Animations;
            // A fresh target is made for each statue on every step, binding cue callbacks to that
            // statue's definition and segments.
            var target = new StatueCueTarget(this, definition, animations);
            // A picture comes back only when the player reports a new frame. It is applied to the
            // background artwork and, for statues drawn as sprites, to the sprite as well.
            if (statue.Player.StepToNewFrame(cue => cue.Run(target)) is {} picture)
            {
                _artworkFrames.Select(definition.Picture(picture));
                if (definition.GreyedSprite is {} sprite)
                    _statue.ShowSpriteStatuePicture(sprite, picture);
            }
        }
    }

    public void StepDescent(RoomObjectSystem roomObjects)
    {
        // Repeated on every step, so scrolling is re-opened and the sinking marked finished for as
        // long as the room stays unlocked.
        if (_assists.Current.TourianStatuesOpen ||
            _system.HasEvent(StoryEvent.TourianUnlocked))
        {
            EnableScrolling();
            return;
        }
        if (_descentPhase == TourianStatueDescentPhase.AwaitingReleases)
        {
            // Every statue's grey event must be set. While a release is still in progress, the
            // phase stays AwaitingReleases and the check runs again on the next step.
            if (TourianStatueAnimationDefinitions.Statues.Values
                    .All(statue => _system.HasEvent(statue.GreyEvent)))
            {
                _statue.Animation.LatchAllReleased();
                if (_statue.Animation.ReleaseInProgress) return;
                _descentPhase = TourianStatueDescentPhase.Holding;
                _hold.Restart(301);
            }
            return;
        }

        // Earthquake and sound run in both Holding and Lowering, but never while awaiting
        // releases.
        _earthquake.Sustain(TourianStatueSequenceDefinitions.DescentEarthquake);
        _roomFxOverlay.PublishStatueEarthquakeSound(
            _system.RandomNumber,
            _system.EarthquakeSoundDelay);
        if (_descentPhase == TourianStatueDescentPhase.Holding)
        {
            // The hold counts down one step at a time. When it completes, dust is spawned once and
            // lowering begins on the following step.
            if (_hold.Count())
            {
                _statue.SpawnDescentDust();
                _descentPhase = TourianStatueDescentPhase.Lowering;
            }
            return;
        }
        // A time freeze pauses only the lowering; the hold countdown and the earthquake keep
        // running.
        if (_freeze.TimeIsFrozen) return;

        Room.Descent += TourianStatueSequenceDefinitions.DescentStep;
        // Compared for exact equality, so this fires only on the step that lands the offset on
        // -240. Setting TourianUnlocked sends every later call into the early branch, so the
        // access is spawned once.
        if (VerticalOffset == -240)
        {
            roomObjects.Tourian.SpawnTourianAccess(
                _level,
                TourianAccessFloor.Crumble);
            _system.SetEvent(StoryEvent.TourianUnlocked);
        }
    }

    private void EnableScrolling()
    {
        _statue.Animation.FinishSinking();
        _scrolls.SetRoomScreen(
            TourianStatueSequenceDefinitions.UpperScrollCell,
            RoomScrollState.Open);
        _scrolls.SetRoomScreen(
            TourianStatueSequenceDefinitions.LowerScrollCell,
            RoomScrollState.Open);
    }

    /// <summary>
    /// Adapts one statue's animation cues to the sequence's shared state. Each May method returns
    /// null to let the animation continue, or a continuation that jumps to the start of the named
    /// segment.
    /// </summary>
    private sealed class StatueCueTarget(
        TourianStatueSequence sequence,
        TourianStatueAnimationDefinition definition,
        TourianStatueBlockAnimations animations) : ITourianStatueCueTarget
    {
        public void MarkAnimating() =>
            sequence._statue.Animation.MarkAnimating(definition.Statue);
        /// <summary>
        /// A statue already greyed in an earlier visit skips its release and goes straight to the
        /// grey segment.
        /// </summary>
        public AnimationContinuation<TourianStatueBlockSegment>? MayAlreadyBeGrey()
        {
            if (!sequence._system.HasEvent(definition.GreyEvent)) return null;
            return Start(TourianStatueBlockSegment.AlreadyGrey);
        }
        /// <summary>
        /// The release is chosen once any of the listed bosses in the statue's area is defeated.
        /// </summary>
        public AnimationContinuation<TourianStatueBlockSegment>? MayBeReleased()
        {
            if (!sequence._system.HasDefeatedAnyOf(
                    definition.BossArea,
                    definition.DefeatedBosses))
                return null;
            return Start(TourianStatueBlockSegment.Release);
        }
        public void ClearAnimating() =>
            sequence._statue.Animation.StopAnimating(definition.Statue);
        /// <summary>
        /// While another statue holds the release, this one oscillates instead of starting its own.
        /// </summary>
        public AnimationContinuation<TourianStatueBlockSegment>? MayWaitItsTurn()
        {
            if (!sequence._statue.Animation.ReleaseInProgress) return null;
            return Start(TourianStatueBlockSegment.Oscillate);
        }
        public void ClaimRelease() =>
            sequence._statue.Animation.ClaimRelease();
        /// <summary>
        /// DrawnInRoomBackground tells the actors whether the look is painted into the room
        /// background or on the sprite.
        /// </summary>
        public void BlackOutEyes() =>
            sequence._statue.ShowStatueLook(
                definition.ClearedShade,
                DrawnInRoomBackground);
        public void SpawnEyeGlow() =>
            sequence._statue.SpawnEyeGlow(definition.Eye);
        public void SpawnSoul() =>
            sequence._statue.SpawnSoul(definition.Eye);
        /// <summary>
        /// Sprite statues run the colour effect on their own grey-out target; the others run it on
        /// the room. Both receive the player's equipped items.
        /// </summary>
        public void StartGreyOut()
        {
            var equipment = sequence._player.Samus.EquippedItems;
            if (definition.GreyedSprite is {} sprite)
                sequence._roomColourEffects.StartShownOn(
                    definition.ColourEffect,
                    sequence._statue.SpriteStatueGreyOut(sprite),
                    equipment);
            else
                sequence._roomColourEffects.Start(
                    definition.ColourEffect,
                    equipment);
        }
        public void SetGreyEvent() =>
            sequence._system.SetEvent(definition.GreyEvent);
        public void FinishRelease() =>
            sequence._statue.Animation.FinishRelease(definition.Statue);
        public void TurnGrey() =>
            sequence._statue.ShowStatueLook(
                definition.GreyShade,
                DrawnInRoomBackground);

        private bool DrawnInRoomBackground =>
            definition.GreyedSprite is null;

        /// <summary>
        /// Always restarts at frame zero of the chosen segment.
        /// </summary>
        private AnimationContinuation<TourianStatueBlockSegment> Start(
            TourianStatueBlockSegment animation) =>
            new(
                animations.StartingWith(animation),
                AnimationPlace.StartOfAnimation);
    }

    internal sealed partial class StatueBlockAnimation
    {
        /// <summary>
        /// Animations must be built first because the player reads its segments and starts on the
        /// Entry segment.
        /// </summary>
        public StatueBlockAnimation(TourianStatueAnimationDefinition definition)
        {
            Definition = definition;
            Animations = new(definition.FirstFrameDuration);
            Player = AnimationPlayer<TourianStatueBlockSegment, TourianStatueBlockPicture, TourianStatueBlockCue>.Starting(Animations.Segments, Animations.StartingWith(TourianStatueBlockSegment.Entry));
        }
        public TourianStatueAnimationDefinition Definition { get; }
        public TourianStatueBlockAnimations Animations { get; }
        internal AnimationPlayer<TourianStatueBlockSegment, TourianStatueBlockPicture, TourianStatueBlockCue> Player { get; }
    }

}
