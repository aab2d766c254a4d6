/*
 * Drives the baby Metroid in the Ceres Ridley encounter: it steps the baby's animation clock,
 * turns animation cues into palette changes, a cry or a change of segment, and publishes its
 * sprite frame. Stepping has two entry points chosen by Ridley's movement-animation flag, and for
 * any one value of that flag only one of them does work. Stepping and drawing both stop once the
 * Ceres escape status is no longer None. All animation state lives on the CeresBaby inside the
 * shared CeresRidleyState, which this scene reads and writes. The remaining members save, restore,
 * visit and register the scene's four references with the state graph, and their reader and writer
 * orders must match.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresRidleyBabyScene : IStateGraphNode
{
	/// <summary>
	/// Supplies the random source read by the silent-jump roll in the third cue case.
	/// </summary>
	private readonly EnemyRoomBinding _room;
	/// <summary>
	/// Receives the cry sound queued by the third cue case.
	/// </summary>
	private readonly EnemyAudioQueue _audio;
	/// <summary>
	/// Used only to publish the baby's sprite frame.
	/// </summary>
	private readonly EnemyPresentation _presentation;
	/// <summary>
	/// Holds the shared Ridley state and the escape status; a null CeresRidley makes both stepping
	/// and publishing do nothing.
	/// </summary>
	private readonly RidleyEncounter _ridleyEncounter;

	/// <summary>
	/// Segment a cue switches to when the baby has nonzero vertical velocity; playback restarts at
	/// its first frame.
	/// </summary>
	internal const CeresBabySegment MovingAnimation = CeresBabySegment.ExpressiveLoop;
	/// <summary>
	/// Segment chosen when the baby is still and the random roll is taken, in place of queuing the
	/// cry.
	/// </summary>
	internal const CeresBabySegment SilentAnimation = CeresBabySegment.IdleSquish;

	/// <summary>
	/// Keeps the four collaborators; the restore constructor below reads the same four in the same
	/// order.
	/// </summary>
	internal CeresRidleyBabyScene(
		EnemyRoomBinding room,
		EnemyAudioQueue audio,
		EnemyPresentation presentation,
		RidleyEncounter ridleyEncounter)
	{
		_room = room;
		_audio = audio;
		_presentation = presentation;
		_ridleyEncounter = ridleyEncounter;
	}

	/// <summary>
	/// Runs the baby's current action with both the enemy place and the baby; unlike the instance
	/// methods, it needs no scene state.
	/// </summary>
	internal static void TickCeresBaby(RoomEnemyPlace place, CeresBaby baby) => baby.Action.Move(place, baby);

	/// <summary>
	/// Steps the baby during the enemy pass only while Ridley's movement animation is disabled.
	/// </summary>
	public void StepCeresBabyWithEnemyPass()
	{
		if (_ridleyEncounter.CeresRidley is { Ridley: { MovementAnimationEnabled: false } ridley })
			StepCeresBaby(ridley);
	}

	/// <summary>
	/// Counterpart of the enemy-pass step, doing work only while movement animation is enabled.
	/// </summary>
	public void StepCeresBabyAfterActors()
	{
		if (_ridleyEncounter.CeresRidley is { Ridley: { MovementAnimationEnabled: true } ridley })
			StepCeresBaby(ridley);
	}

	private void StepCeresBaby(CeresRidleyState ridley)
	{
		// Once the escape status leaves None the animation freezes; the last ShownPose stays
		// stored, and PublishCeresBaby stops drawing it as well.
		if (_ridleyEncounter.CeresStatus is CeresEscapeStatus.None)
			AdvanceCeresBabyAnimation(ridley);
	}

	public void PublishCeresBaby(SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
	{
		Ensure.NotNull(sprites);
		// Draws nothing when there is no Ceres Ridley, when the escape status is not None, or when
		// no pose has been shown yet, because a null ShownPose yields no frame.
		if (_ridleyEncounter.CeresRidley is not { Ridley: var ridley }
			|| _ridleyEncounter.CeresStatus is not CeresEscapeStatus.None
			|| CeresBabyFrame(ridley.Baby.ShownPose) is not { } frame)
			return;
		// The screen position is made camera-relative from the whole-pixel part of the baby's
		// position, and layering follows Ridley's motion.
		_presentation.PublishEncounterFrame(
			sprites,
			new SpriteSource(SpriteSourceKind.CeresBaby),
			frame,
			ScreenConversions.RelativeToCamera(ridley.Baby.Position.Whole, camera),
			EnemyShades.HurtFlashLook,
			layering: LayeringOf(ridley));
	}

	/// <summary>
	/// Walking puts the baby in front of actors and Running leaves it in normal draw order; any
	/// other motion value throws. A new RidleyMotion member therefore needs a case here before
	/// publishing can reach it.
	/// </summary>
	private static ActorLayering LayeringOf(CeresRidleyState ridley) => ridley.Motion switch
	{
		RidleyMotion.Walking => ActorLayering.InFrontOfActors,
		RidleyMotion.Running => ActorLayering.InDrawOrder,
		var motion => throw new InvalidOperationException($"Undefined {nameof(RidleyMotion)} {motion}.")
	};

	/// <summary>
	/// Does nothing until the baby's clock expires. It then plays forward to the next frame, and
	/// any cue met along the way may restart playback at a new segment. The advanced playback is
	/// stored, and the play result then updates the clock and the shown pose.
	/// </summary>
	internal void AdvanceCeresBabyAnimation(CeresRidleyState ridley)
	{
		var baby = ridley.Baby;
		if (!baby.Clock.Expire())
			return;
		// Animation and place are copied into locals because PlayToNextFrame advances them by ref;
		// the playback is rebuilt from them afterwards.
		var animation = baby.Playback.Animation;
		var place = baby.Playback.Place;
		// A cue that returns a segment replaces the animation with one starting at that segment,
		// from its start. For example, a cue on a moving baby yields ExpressiveLoop. A null result
		// lets play continue in the current animation.
		var shown = CeresBabyAnimations.Segments.PlayToNextFrame(ref animation, ref place,
			cue => ApplyCeresBabyCue(ridley, cue) is { } segment
				? new AnimationContinuation<CeresBabySegment>(
					CeresBabyAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation)
				: null);
		// Writes the advanced animation and place back to the baby, since only the locals were
		// changed.
		baby.Playback = new AnimationPlayback<CeresBabySegment>(animation, place);
		// Passes the play result to one of the five reactions below, with the baby as context.
		shown.React(AdvanceCeresBabyAnimationReactions,
			new AdvanceCeresBabyAnimationContext(Baby: baby));
	}

	/// <summary>
	/// A null pose gives no frame, which makes PublishCeresBaby skip drawing.
	/// </summary>
	private static EnemyFrameId? CeresBabyFrame(CeresBabyPose? pose)
		=> pose is { } value ? CeresBabyFrameDefinitions.ShownFrames.Of(value) : null;

	/// <summary>
	/// Returns the segment to switch to, or null to keep playing. The context carries both the
	/// Ridley state and this scene, so the static case handlers can reach the room's random source
	/// and the audio queue.
	/// </summary>
	private CeresBabySegment? ApplyCeresBabyCue(CeresRidleyState ridley, CeresBabyCue cue)
		=> cue.Match(ApplyCeresBabyCueCases, new ApplyCeresBabyCueContext(ridley, this));

	/// <summary>
	/// Reactions to the play result, in order. A shown frame sets the clock for its duration and
	/// records the pose. A held frame records the pose and keeps it shown for good. A pause waits
	/// its duration without changing the pose. Both remaining cases stop the clock.
	/// </summary>
	private static AnimationShownReactions<CeresBabySegment, CeresBabyPose, AdvanceCeresBabyAnimationContext>
		AdvanceCeresBabyAnimationReactions { get; } = new(
			(shown, context) =>
			{
				context.Baby.Clock.Show(shown.Duration);
				context.Baby.ShownPose = shown.Shown;
			},
			(held, context) =>
			{
				context.Baby.ShownPose = held.Shown;
				context.Baby.Clock.ShowForGood();
			},
			(paused, context) => context.Baby.Clock.Pause(paused.Duration),
			(_, context) => context.Baby.Clock.Stop(),
			(_, context) => context.Baby.Clock.Stop());

	/// <summary>
	/// Cue handlers, in order: a movement check, a palette update and a cry-or-silent choice. Only
	/// the first and third can switch segment.
	/// </summary>
	private static CeresBabyCueCases<ApplyCeresBabyCueContext, CeresBabySegment?>
		ApplyCeresBabyCueCases { get; } = new(
			(_, context) =>
				context.Ridley.Baby.VerticalVelocity.IsZero
					? null : CeresRidleyBabyScene.MovingAnimation,
			(updateColors, context) =>
			{
				// Applies the cue's shade to Ridley's colours for the baby; playback is left
				// unchanged.
				context.Ridley.Colours.ShowBaby(updateColors.Shade);
				return null;
			},
			(_, context) =>
				{
					// Because && short-circuits, the random source is read only when the baby is
					// still, so a moving baby leaves the random sequence untouched and always
					// cries. A still baby whose roll is taken switches to the silent segment
					// instead.
					if (context.Ridley.Baby.VerticalVelocity.IsZero
						&& RidleyRandomDefinitions.CeresBabySilentJump.IsTakenBy(
							context.Owner._room.Random.Read()))
						return SilentAnimation;
					// Reached when the baby is moving or the roll fails; playback continues
					// without a segment change.
					context.Owner._audio.QueueEnemySound(
						RoomSound.CeresBabyMetroidCry, SoundRequestPriority.Normal);
					return null;
				});

	/// <summary>
	/// Restore path: reads the four fields in exactly the order the writer below emits them, each
	/// preceded by its field marker. Changing one order without the other breaks restoring saved
	/// state.
	/// </summary>
	[SetsRequiredMembers]
	private CeresRidleyBabyScene(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		// The field count must match the four written by the writer.
		__reader.Fields(4);
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_0);
		_room = __reader.Read<EnemyRoomBinding>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_1);
		_audio = __reader.Read<EnemyAudioQueue>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_2);
		_presentation = __reader.Read<EnemyPresentation>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_3);
		_ridleyEncounter = __reader.Read<RidleyEncounter>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
	/// <summary>
	/// Registers this type, its two enum types, the generic reaction and cue-case tables and both
	/// context structs, then catalogs the two static tables.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// A false result from Begin ends here, so the rest runs only when the registry accepts
		// this type.
		if (!__registry.Begin(typeof(CeresRidleyBabyScene))) return;
		// Supplies the writer, a reader-based factory and a visitor for this node.
		__registry.Node(
			new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene"),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(__writer),
			__reader => new CeresRidleyBabyScene(__reader, default),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(__visitor));
		__registry.Enum<CeresBabySegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabySegment"), false);
		__registry.Enum<CeresBabyPose>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyPose"), false);
		AnimationShownReactions<CeresBabySegment, CeresBabyPose, AdvanceCeresBabyAnimationContext>.__StateRegister(__registry);
		CeresBabyCueCases<ApplyCeresBabyCueContext, CeresBabySegment?>.__StateRegister(__registry);
		AdvanceCeresBabyAnimationContext.__StateRegister(__registry);
		ApplyCeresBabyCueContext.__StateRegister(__registry);
		__registry.Enum<CeresBabySegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabySegment"), false);
		__registry.Enum<CeresBabyPose>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyPose"), false);
		AnimationShownReactions<CeresBabySegment, CeresBabyPose, AdvanceCeresBabyAnimationContext>.__StateRegister(__registry);
		CeresBabyCueCases<ApplyCeresBabyCueContext, CeresBabySegment?>.__StateRegister(__registry);
		// Lists both static tables under their member names, each with a getter that returns the
		// current instance.
		__registry.Catalog(
			typeof(CeresRidleyBabyScene),
			new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene"),
			[
				new StateGraphCatalogMember(
					nameof(AdvanceCeresBabyAnimationReactions),
					() => AdvanceCeresBabyAnimationReactions),
				new StateGraphCatalogMember(
					nameof(ApplyCeresBabyCueCases),
					() => ApplyCeresBabyCueCases),
			]);
	}

	/// <summary>
	/// There is no base part to write first, so the restore order is just this type's own fields.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(__writer);
	}
	/// <summary>
	/// Field markers shared by the writer, the restore constructor and the visitor; each pairs the
	/// type name with a member name.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene", nameof(_room));
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_1 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene", nameof(_audio));
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_2 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene", nameof(_presentation));
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_3 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene", nameof(_ridleyEncounter));
	/// <summary>
	/// Writes the same four fields, in the same order, that the restore constructor reads.
	/// </summary>
	private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(IStateGraphWriter __writer)
	{
		__writer.Fields(4);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_0);
		__writer.Write(_room);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_1);
		__writer.Write(_audio);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_2);
		__writer.Write(_presentation);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_3);
		__writer.Write(_ridleyEncounter);
	}
	/// <summary>
	/// Visits the four references as children under the same field markers used for writing.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_0, _room);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_1, _audio);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_2, _presentation);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_3, _ridleyEncounter);
	}
	private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene(__visitor);
	}

	private readonly partial record struct AdvanceCeresBabyAnimationContext(CeresBaby Baby) : IStateGraphNode
	{
		/// <summary>
		/// Writes the positional argument under the "(Baby)" marker, then the property under its
		/// own marker. That gives two entries, each with a field count of one, matching the layout
		/// string in the registration below.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext_0);
			__writer.Write(Baby);
			__StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(__writer);
		}
		/// <summary>
		/// Marker for the property entry; the next marker, named "(Baby)", is for the
		/// positional-argument entry.
		/// </summary>
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+AdvanceCeresBabyAnimationContext", nameof(Baby));
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+AdvanceCeresBabyAnimationContext", "(Baby)");
		private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext_0);
			__writer.Write(Baby);
		}
		private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(IStateGraphVisitor __visitor)
		{
			// Only the property entry is visited, so the baby appears once as a child.
			__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext_0, Baby);
		}
		private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CeresRidleyBabyScene.AdvanceCeresBabyAnimationContext))) return;
			// The final string describes the layout: an argument entry and a property entry, each
			// a reference to a CeresBaby.
			__registry.Node(
				new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+AdvanceCeresBabyAnimationContext"),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(__writer),
				__reader => new AdvanceCeresBabyAnimationContext(__reader, default),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_AdvanceCeresBabyAnimationContext(__visitor),
				"SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+AdvanceCeresBabyAnimationContext{(Baby):&SuperMetroid.Core.Bosses.Ridley.CeresBaby;Baby:&SuperMetroid.Core.Bosses.Ridley.CeresBaby;}");
		}
	}

	private readonly partial record struct ApplyCeresBabyCueContext(CeresRidleyState Ridley, CeresRidleyBabyScene Owner) : IStateGraphNode
	{
		/// <summary>
		/// Uses the same pattern with two positional arguments. Both argument markers and values
		/// come first, then both property markers and values, as the layout string in the
		/// registration lists them.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(IStateGraphWriter __writer)
		{
			__writer.Fields(2);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_0);
			__writer.Write(Ridley);
			__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_1);
			__writer.Write(Owner);
			__StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(__writer);
		}
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext", nameof(Ridley));
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_1 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext", nameof(Owner));
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext", "(Ridley)");
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_1 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext", "(Owner)");
		private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(IStateGraphWriter __writer)
		{
			__writer.Fields(2);
			__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_0);
			__writer.Write(Ridley);
			__writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_1);
			__writer.Write(Owner);
		}
		private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(IStateGraphVisitor __visitor)
		{
			// Visits the Ridley state and the owning scene once each, through the property
			// markers.
			__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_0, Ridley);
			__visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext_1, Owner);
		}
		private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CeresRidleyBabyScene.ApplyCeresBabyCueContext))) return;
			// The layout string lists both argument entries and then both property entries, each
			// as a reference type.
			__registry.Node(
				new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext"),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(__writer),
				__reader => new ApplyCeresBabyCueContext(__reader, default),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresRidleyBabyScene_ApplyCeresBabyCueContext(__visitor),
				"SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene+ApplyCeresBabyCueContext{(Ridley):&SuperMetroid.Core.Bosses.Ridley.CeresRidleyState;(Owner):&SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene;Ridley:&SuperMetroid.Core.Bosses.Ridley.CeresRidleyState;Owner:&SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene;}");
		}
	}
	/// <summary>
	/// Initialising this static field calls Mark for the type during class initialisation; the
	/// stored value is not read here.
	/// </summary>
	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresRidleyBabyScene));
}
