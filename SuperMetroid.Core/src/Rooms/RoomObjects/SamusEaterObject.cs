/*
 * Drives one Samus-eating plant from bite to removal: a phase value picks what runs whenever the
 * current animation sequence ends, moving Biting to Chewing to Released to Resting and then
 * deleting the object from the room. While the phase is Chewing, every update first asks the
 * owning collection to hold Samus at a fixed point, and it asks again to release her when chewing
 * ends. Each chew frame shown can queue a sound and damage Samus through the owner before the
 * frame is drawn. The rest of the class writes, visits, restores and registers the object's state
 * in a named state graph.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

internal sealed partial class SamusEaterObject : SilentSequencedRoomObject<SamusEaterSegment, SamusEaterChewFrame>, IStateGraphNode
{
	/// <summary>
	/// Receives every hold, release and damage request; this object never touches Samus directly.
	/// </summary>
	private readonly SamusEaterObjects _owner;
	/// <summary>
	/// Supplies the segments handed to the base constructor and the Chewing, Released and Idle
	/// sequences played on phase changes.
	/// </summary>
	private readonly SamusEaterAnimations _animations;

	/// <summary>
	/// Builds the animations from the definition first so their segments can reach the base
	/// constructor, which a single constructor could not do before its body runs.
	/// </summary>
	internal SamusEaterObject(SamusEaterObjects owner, SamusEaterObjectDefinition plant, Position16<RoomPixels> heldPosition)
	: this(owner, plant, heldPosition, new SamusEaterAnimations(plant))
	{}

	private SamusEaterObject(SamusEaterObjects owner, SamusEaterObjectDefinition plant, Position16<RoomPixels> heldPosition, SamusEaterAnimations animations)
	: base(animations.Segments)
	{
		// Throws for a null owner or plant; the animations are not checked because the public
		// constructor always creates them.
		_owner = Ensure.NotNull(owner, nameof (owner));
		Plant = Ensure.NotNull(plant, nameof (plant));
		HeldPosition = heldPosition;
		_animations = animations;
		
	}

	internal SamusEaterObjectDefinition Plant
	{
		get;
	}

	/// <summary>
	/// Point passed to the owner on each update while chewing; it never changes after construction.
	/// </summary>
	internal Position16<RoomPixels> HeldPosition
	{
		get;
	}

	/// <summary>
	/// Settable from outside the class, so whoever starts the plant chooses the first phase;
	/// SequenceEnded reads it to pick the next transition.
	/// </summary>
	internal SamusEaterPhase Phase
	{
		get; set;
	}

	/// <summary>
	/// Only Chewing pins Samus; Biting, Released and Resting do not.
	/// </summary>
	internal bool Holding => Phase == SamusEaterPhase.Chewing;

	internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
	{
		// The hold is reapplied on every step of the chewing phase, before the base class advances
		// the sequence.
		if (Holding)
		{
			_owner.HoldSamus(HeldPosition);
		}

		base.Update(place, context);
	}

	/// <summary>
	/// Built once per instance on first use through the backing field, since each lambda captures
	/// this object. Trace: Biting ends → Chewing plays; Chewing ends → release, Released plays;
	/// Released ends → Idle plays as Resting; Resting ends → deleted.
	/// </summary>
	private IdentityTable<SamusEaterPhase, Action<RoomObjectPlace, RoomObjectStepContext>> SequenceEndedForSamusEaterPhase
	{
		get => field ??=
			new IdentityTable<SamusEaterPhase, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<SamusEaterPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
			{
				[SamusEaterPhase.Biting] = (place, context) =>
				{
					Phase = SamusEaterPhase.Chewing;
					Play(_animations.Chewing, place, context);
				},
				[SamusEaterPhase.Chewing] = (place, context) =>
				{
					// The release comes before the phase change, so the owner lets go on the same
					// step that Holding turns false.
					_owner.ReleaseSamus();
					Phase = SamusEaterPhase.Released;
					Play(_animations.Released, place, context);
				},
				[SamusEaterPhase.Released] = (place, context) =>
				{
					Phase = SamusEaterPhase.Resting;
					Play(_animations.Idle, place, context);
				},
				[SamusEaterPhase.Resting] = (place, context) =>
				{
					// Removes this object from the room; no sequence is played afterward, so
					// nothing further ends.
					context.RoomObjects.DeleteObject(place);
				},
			});
	}

	/// <summary>
	/// Looks up the action for the current phase; each action sets the new phase before playing, so
	/// the next end picks the following step.
	/// </summary>
	private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context) => SequenceEndedForSamusEaterPhase[Phase](place, context);

	/// <summary>
	/// Maps each bite kind to its effect; None does nothing, and built lazily per instance like the
	/// phase table.
	/// </summary>
	private IdentityTable<SamusEaterBite, Action<RoomObjectStepContext>> ShowForSamusEaterBite
	{
		get => field ??=
			new IdentityTable<SamusEaterBite, Action<RoomObjectStepContext>>(new Dictionary<SamusEaterBite, Action<RoomObjectStepContext>>
			{
				[SamusEaterBite.None] = context =>
				{
				},
				[SamusEaterBite.SoundAndDamage] = context =>
				{
					// Sound is queued before the damage request; Damage alone skips the sound.
					context.QueueSound(SamusEaterObjectDefinitions.ChewSound, SamusEaterObjectDefinitions.ChewSoundPriority);
					_owner.DamageSamus();
				},
				[SamusEaterBite.Damage] = context => _owner.DamageSamus(),
			});
	}

	/// <summary>
	/// The bite effect runs before the draw, so damage lands on the same step the fangs frame first
	/// appears.
	/// </summary>
	private protected override void Show(SamusEaterChewFrame frame, RoomObjectPlace place, RoomObjectStepContext context)
	{
		ShowForSamusEaterBite[frame.BiteBefore](context);
		context.Draw(place, SamusEaterObjectDraws.Family, frame.Image);
	}

	/// <summary>
	/// Base-class state is written before this class's own fields, the same order the restore
	/// constructor follows by calling its base first.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(IStateGraphWriter __writer)
	{
		__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SilentSequencedRoomObject_2(__writer);
		__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(IStateGraphWriter __writer)
	{
		// Declares five fields, each tagged with its static field name; the restore constructor
		// must read them in this exact order.
		__writer.Fields(5);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_0);
		__writer.Write(_owner);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_1);
		__writer.Write(_animations);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_2);
		__writer.Write(Plant);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_3);
		__writer.WriteValue(HeldPosition);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_4);
		__writer.WriteEnum(Phase);
	}

	/// <summary>
	/// Only the three reference children are visited; HeldPosition and Phase are values written
	/// inline.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_0, _owner);
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_1, _animations);
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_2, Plant);
	}

	private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SilentSequencedRoomObject_2(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(__visitor);
	}

	[SetsRequiredMembers]
	private SamusEaterObject(IStateGraphReader __reader, StateGraphRestore __restore)
	: base(__reader, __restore)
	{
		// Registers the new instance with the reader before any of its fields are read.
		__reader.Created(this);
		// Must mirror the write: five fields, same names, same order, same read kinds (enum for
		// Phase).
		__reader.Fields(5);
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_0);
		_owner = __reader.Read<SamusEaterObjects>();
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_1);
		_animations = __reader.Read<SamusEaterAnimations>();
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_2);
		Plant = __reader.Read<SamusEaterObjectDefinition>();
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_3);
		HeldPosition = __reader.Read<Position16<RoomPixels>>();
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_4);
		Phase = __reader.ReadEnum<SamusEaterPhase>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// A false return means the type was already begun, which stops repeated registration and
		// recursion between types that register each other.
		if (!__registry.Begin(typeof (SamusEaterObject)))
		{
			return;
		}
		
		// Registers the writer, a factory using the restore constructor, and the visitor, then the
		// value, enum and base types this object writes.
		__registry.Node<SamusEaterObject>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(__writer), static __reader => new SamusEaterObject(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject(__visitor), null);
		Position16<RoomPixels>.__StateRegister(__registry);
		__registry.Enum<SamusEaterPhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterPhase"), false);
		__registry.Enum<SamusEaterSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterSegment"), false);
		SilentSequencedRoomObject<SamusEaterSegment, SamusEaterChewFrame>.__StateRegister(__registry);
	}

	/// <summary>
	/// Each name pairs the declaring type with the member, and both writing and reading must use
	/// the same instance.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_0 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject", "_owner");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_1 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject", "_animations");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_2 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject", "Plant");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_3 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject", "HeldPosition");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObject_4 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObject", "Phase");
}
