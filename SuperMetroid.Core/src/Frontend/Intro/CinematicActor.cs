using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// A live, moving sprite in an intro scene: the animations that it plays, and the place and
/// shading that it puts the sheet at.
/// </summary>
/// <typeparam name="TAnimation">The animations that the sprite plays.</typeparam>
/// <typeparam name="TFrame">The frames that the sprite draws.</typeparam>
/// <typeparam name="TCue">The cues that the owner reads in the sprite's animations.</typeparam>
internal sealed partial class CinematicActor<TAnimation, TFrame, TCue> : ICinematicActor<TCue>
	where TAnimation : struct, Enum
	where TFrame : struct
{
	private readonly CinematicAnimations<TAnimation, TFrame, TCue> animations;
	/// <summary>
	/// With a one-update hold, the first Step after construction already plays to the first frame.
	/// </summary>
	private readonly UpdateCountdown frameHold = UpdateCountdown.LastingOneUpdate();
	private CinematicActorPlay play;

	/// <param name="animations">What the sprite plays, its animations and the frames that those show.</param>
	/// <param name="place">Where the sheet's top-left corner goes on screen, in sheet pixels.</param>
	/// <param name="colouring">How the sheet is shaded.</param>
	/// <param name="animation">Which animation the sprite plays first.</param>
	public CinematicActor(Offset16<ScreenPixels> place, PictureShade colouring, CinematicAnimations<TAnimation, TFrame, TCue> animations, TAnimation animation)
	{
		this.animations = Ensure.NotNull(animations);
		Position = FixedVector<ScreenPixels>.FromWholePixels(place);
		Colouring = colouring;
		Playback = new(animations.StartingWith(animation), AnimationPlace.StartOfAnimation);
	}

	/// <summary>Whether the sprite is still there; one that has been deleted is not.</summary>
	public bool IsActive => play != CinematicActorPlay.Deleted;

	/// <summary>
	/// The sheet's top-left corner on screen, in sheet pixels, with a fractional part so that the
	/// sprite can move at any speed; the whole part is the corner.
	/// </summary>
	public FixedVector<ScreenPixels> Position { get; set; }

	/// <summary>Where the sheet's top-left corner goes on screen, in sheet pixels — <see cref="Position"/>'s whole part.</summary>
	public Offset16<ScreenPixels> ScreenPlace
	{
		get => Position.Whole;
		set => Position = Position.WithWhole(value);
	}

	/// <summary>How the sheet is shaded.</summary>
	internal PictureShade Colouring { get; set; }

	/// <summary>Shade the sheet another way — sets <see cref="Colouring"/>.</summary>
	public void SetColouring(PictureShade colouring) => Colouring = colouring;

	/// <summary>
	/// The frame that the sheet displays at <see cref="ScreenPlace"/>; null once the sprite is
	/// deleted, or while its animation hides it.
	/// </summary>
	internal TFrame? Shown { get; private set; }

	/// <summary>Which animation the sprite is in and how far it has played.</summary>
	internal AnimationPlayback<TAnimation> Playback { get; set; }

	/// <summary>
	/// Start an animation from its beginning, showing its first frame on the next step and waking
	/// the sprite if it was resting.
	/// </summary>
	public void Start(TAnimation animation)
	{
		Playback = new(animations.StartingWith(animation), AnimationPlace.StartOfAnimation);
		// A one-update hold makes the next Step show the new animation's first frame and discards
		// any longer hold left from the old one.
		frameHold.Restart(1);
		// A deleted sprite is not woken here, so deletion is permanent.
		if (play == CinematicActorPlay.Resting)
			play = CinematicActorPlay.Playing;
	}

	/// <summary>
	/// Push the sprite's next step until the given updates from now, without disturbing the animation
	/// that it is playing; at least one.
	/// </summary>
	public void DelayFirstStep(int frames)
	{
		if (frames < 1)
			throw new ArgumentOutOfRangeException(nameof(frames), "A frame hold lasts at least one update.");
		// Replaces whatever hold was running, including one set by Start.
		frameHold.Restart(frames);
	}

	/// <summary>Get rid of the sprite for good.</summary>
	public void Delete()
	{
		play = CinematicActorPlay.Deleted;
		Shown = null;
	}

	/// <summary>
	/// Play its animation up to the next frame shown, for a sprite whose animations raise no cues.
	/// </summary>
	/// <exception cref="InvalidOperationException">If its animation raises a cue; the owner acts on them with <see cref="Step(Action{TCue})"/>.</exception>
	public void Step() =>
		Step(cue => throw new InvalidOperationException($"Cinematic sprite animation in {Playback.PlayingSegment} raised {cue} with no owner to act on it."));

	/// <summary>
	/// Play its animation up to the next frame shown once the current frame's hold has run out,
	/// carrying out its cues with <paramref name="ownerCue"/>.
	/// </summary>
	/// <exception cref="ArgumentNullException"><paramref name="ownerCue"/> is <see langword="null"/>.</exception>
	public void Step(Action<TCue> ownerCue)
	{
		Ensure.NotNull(ownerCue);
		// A deleted or resting sprite never advances. A playing one advances only on the update
		// when its frame hold runs out.
		if (play != CinematicActorPlay.Playing || !frameHold.Step())
			return;

		(Animation<TAnimation> animation, AnimationPlace place) = Playback;
		// The place is passed by reference and written back on the next line, because Playback is
		// read as a value. Cues reach ownerCue here, before the new frame is stored in Shown.
		IHidingAnimationShown<TAnimation, TFrame> shown = animations.Segments.PlayToNextFrame(animation, ref place, ownerCue);
		Playback = new(animation, place);
		shown.React(StepHidingReactions, new StepContext(this));
	}

	/// <summary>
	/// The context of using <see cref="StepHidingReactions"/> to play an animation up to the next
	/// frame shown: passed along through the reactions because they are static members, so that
	/// none of them closes over the sprite.
	/// </summary>
	/// <param name="Owner">The sprite that is playing up to the next frame shown.</param>
	private readonly record struct StepContext(CinematicActor<TAnimation, TFrame, TCue> Owner);

	/// <summary>Play an animation up to the next frame, whether it shows one or hides the sprite.</summary>
	private static HidingAnimationShownReactions<TAnimation, TFrame, StepContext> StepHidingReactions { get; } = new(
		Shown: static (shown, context) => shown.React(StepReactions, context),
		Hidden: static (hidden, context) =>
		{
			// The sprite stays hidden for the hidden stretch's duration and then plays on.
			context.Owner.frameHold.Restart(hidden.Duration);
			context.Owner.Shown = null;
		});

	/// <summary>Play an animation up to a frame that the animation shows.</summary>
	private static AnimationShownReactions<TAnimation, TFrame, StepContext> StepReactions { get; } = new(
		Frame: static (frame, context) =>
		{
			context.Owner.frameHold.Restart(frame.Duration);
			context.Owner.Shown = frame.Shown;
		},
		HeldFrame: static (rested, context) =>
		{
			CinematicActor<TAnimation, TFrame, TCue> owner = context.Owner;
			owner.Shown = rested.Shown;
			// The hold is not restarted, so the sprite keeps this frame until Start wakes it.
			owner.play = CinematicActorPlay.Resting;
		},
		Paused: static (paused, context) =>
		{
			// Only the hold changes, so the previously shown frame stays on screen for the pause.
			context.Owner.frameHold.Restart(paused.Duration);
		},
		Held: static (_, context) => context.Owner.play = CinematicActorPlay.Resting,
		Ended: static (ended, context) => context.Owner.Delete());

	/// <summary>The width of the loop that the sprite moves round, in pixels; none if it does not loop.</summary>
	internal int? DriftLoopWidth { get; init; }

	/// <summary>
	/// Carry its place along the sheet by however much it has moved, going back through the beginning
	/// when it is to move along a loop.
	/// </summary>
	/// <param name="horizontalDelta">How far along the sheet the sprite has moved.</param>
	internal void Drift(SignedSixteenSixteen horizontalDelta)
	{
		SignedSixteenSixteen along = Position.X + horizontalDelta;
		// Only the whole pixels are wrapped, so the fractional part carries over and movement
		// stays smooth across the seam.
		Position = Position.WithX(DriftLoopWidth is { } loop
			? along.WithWholePixels(AlongLoop(along.WholePixels, loop))
			: along);
	}

	/// <summary>Where along a loop the given place is, which runs back round from the beginning once it passes the end.</summary>
	private static int AlongLoop(int x, int loop) => (x % loop + loop) % loop;

	/// <summary>
	/// The frame that the sheet displays at <see cref="ScreenPlace"/> and how it is shaded; none when
	/// the sprite is deleted or shows no frame. A looping sprite is drawn within half a loop either
	/// side of the loop's start.
	/// </summary>
	internal CinematicActorDrawing<TFrame>? Drawing()
	{
		TFrame shown;
		// Both checks are needed. IsActive covers deletion, and Shown is null while the animation
		// hides the sprite.
		if (IsActive && Shown is { } frame)
			shown = frame;
		else
			return null;

		Offset16<ScreenPixels> at = ScreenPlace;
		if (DriftLoopWidth is { } loop)
		{
			int along = AlongLoop(at.X, loop);
			// Shifts the loop position into the half-open range from minus half a loop to half a
			// loop. With a loop of 256, x = 300 wraps to 44 and is drawn at 44, while x = 200 is
			// drawn at -56.
			at = new((short)(along < loop / 2 ? along : along - loop), at.Y);
		}
		return new(shown, at, Colouring);
	}
}
