using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// An animated effect actor that belongs to a room.
///
/// When it ends, it has no animation playback.
/// </summary>
public sealed partial class RoomEffectActor : IStateGraphNode
{
	/// <summary>
	/// Shared by all actors; each reaction gets the actor as its second argument.
	/// </summary>
	private static UnpausedAnimationShownReactions<RoomEffectActorSegment, RoomEffectActorPicture, RoomEffectActor>
		AdvanceAnimationReactions { get; } =
			new UnpausedAnimationShownReactions<RoomEffectActorSegment, RoomEffectActorPicture, RoomEffectActor>(
				Frame: (frame, actor) =>
				{
					actor.Frame = frame.Shown;
					actor.AnimationClock.Show(frame.Duration);
				},
				HeldFrame: (held, actor) =>
				{
					actor.Frame = held.Shown;
					// A held frame stays on screen, so its clock is set to keep it.
					actor.AnimationClock.ShowForGood();
				},
				Held: (_, actor) => actor.AnimationClock.Stop(),
				Ended: (_, actor) => actor.End());

	/// <param name="position">
	/// The actor's position in room pixels.
	/// </param>
	internal RoomEffectActor(RoomEffectActorKind kind, Position16<RoomPixels> position, SpriteGraphics graphics)
	{
		Kind = kind;
		Position = FixedPosition<RoomPixels>.FromWhole(position);
		Graphics = graphics;

		var playback = new AnimationPlayback<RoomEffectActorSegment>(
			RoomEffectActorAnimations.StartingWith(kind),
			AnimationPlace.StartOfAnimation);
		Playback = playback;
		// Shows the first frame at once, so Frame and the clock are set before the first Step.
		AdvanceAnimation(playback);
	}

	private RoomEffectActorKind Kind { get; }

	public FixedPosition<RoomPixels> Position { get; internal set; }

	/// <summary>The frame shown last.</summary>
	internal RoomEffectActorPicture Frame
	{
		get;

		private set
		{
			field = value;

			// Frames with no enemy frame, or that draw nothing, keep the previous LastPictured.
			if (value.EnemyFrame is { } frame && !CommonEnemyEmptyFrames.DrawsNothing(frame))
				LastPictured = frame;
		}
	}

	/// <summary>The enemy frame last shown that draws something.</summary>
	internal EnemyFrameId? LastPictured { get; private set; }

	/// <summary>
	/// Whether the actor's kind is drawn translucent.
	/// </summary>
	internal bool IsTranslucent => RoomEffectActorTranslucencyDefinitions.Translucent.Contains(Kind);

	/// <summary>Discards the animation playback, ending the actor.</summary>
	/// <summary>Whether the actor still plays; an ended actor has no playback.</summary>
	internal bool IsActive => Playback is not null;

	internal void End() => Playback = null;

	/// <summary>Advances the animation of an actor that hasn't ended once its clock expires.</summary>
	internal void Step()
	{
		// Ended actors stay still; their clock is not consumed.
		if (Playback is not { } playback)
			return;

		if (AnimationClock.Expire())
			AdvanceAnimation(playback);
	}

	/// <summary>
	/// Plays the animation to its next frame and reacts to what is shown.
	/// </summary>
	private void AdvanceAnimation(AnimationPlayback<RoomEffectActorSegment> playback)
	{
		// Copies are passed by ref, so the old playback stays unchanged until it is replaced.
		var animation = playback.Animation;
		var progress = playback.Place;
		var result = RoomEffectActorAnimations.Segments.PlayToNextFrame(ref animation, ref progress);

		// An ended animation keeps no playback, and its Ended reaction then clears Playback
		// through End.
		if (result is not AnimationShown<RoomEffectActorSegment, RoomEffectActorPicture>.Ended)
			Playback = new AnimationPlayback<RoomEffectActorSegment>(animation, progress);

		// Runs after Playback is updated, so the reactions see the new place.
		result.React(AdvanceAnimationReactions, this);
	}

	/// <summary>
	/// Restarts the animation from its first segment.
	/// </summary>
	/// <exception cref="InvalidOperationException">The actor has already ended and would draw nothing.</exception>
	internal void RestartAnimation()
	{
		if (!IsActive)
			throw new InvalidOperationException($"Effect actor {Kind} has ended and shows no frame.");

		var playback = new AnimationPlayback<RoomEffectActorSegment>(
			RoomEffectActorAnimations.StartingWith(Kind),
			AnimationPlace.StartOfAnimation);
		Playback = playback;
		AdvanceAnimation(playback);
	}
}
