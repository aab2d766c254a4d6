/*
 * Plays a block reaction's frames once as a room object, then removes the object when the
 * animation is over. The constructor builds an animation player from the change's frames, and each
 * Update call steps that player. On a tick that starts a new frame, Update queues the frame's
 * sound, draws the frame at the object's place and records the shown image against that block. On
 * other ticks it draws nothing, and once the player has stopped it deletes the object. The
 * state-graph members write, visit and register Change and the player together with the base
 * behaviour's state.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class LastingBlockReactionObject : RoomObjectBehaviour, IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_0 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject", "Change");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_1 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject", "_images");
    /// <summary>
    /// The parenthesised name labels Change inside the constructor-argument group, so it does not
    /// share a key with the property entry above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_0 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject", "(change)");

    /// <summary>
    /// Holds the playback position. It is readonly and built from Change, so the object's Change
    /// and its player always describe the same frames.
    /// </summary>
    private readonly AnimationPlayer<RoomObjectFrameRun, LastingBlockReactionFrame, NoAnimationCue> _images;

    public LastingBlockReactionObject(LastingBlockReactionChange change)
    {
        Change = Ensure.NotNull(change);
        _images = Playing(change);
    }

    internal LastingBlockReactionChange Change { get; }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
        // A null result means no frame started on this tick: either the current frame is still
        // running or playback has ended. HasStopped tells the two apart, and only the ended case
        // deletes the object.
        if (_images.StepToNewFrame() is not { } image)
        {
            if (_images.HasStopped) context.RoomObjects.DeleteObject(place);
            return;
        }
        // The sound is queued only when the frame defines one, and it is queued before the frame
        // is drawn.
        SoundEffectId? sound = image.SoundBefore;
        if (sound is not null) context.QueueSound(sound, image.SoundPriority);
        context.Draw(place, image.Draw);
        // On every new frame, reports the frame's image for place.Block to the room's
        // block-reaction record.
        context.RoomObjects.BlockReactions.RecordImageShown(place.Block, image.Image);
    }

    /// <summary>
    /// Builds the player from the change's frames, using each frame's Updates as its length. It
    /// uses the run that RoomObjectFrameRuns.Once gives for those segments, with
    /// change.FirstFrameDelay as the wait before the first frame.
    /// </summary>
    private static AnimationPlayer<RoomObjectFrameRun, LastingBlockReactionFrame, NoAnimationCue> Playing(
        LastingBlockReactionChange change)
    {
        AnimationSegments<RoomObjectFrameRun, LastingBlockReactionFrame, NoAnimationCue> segments =
            RoomObjectFrameRuns.Of(Ensure.NotNull(change).Frames, static image => image.Updates);
        return AnimationPlayer<RoomObjectFrameRun, LastingBlockReactionFrame, NoAnimationCue>.StartingAfter(
            segments, RoomObjectFrameRuns.Once(segments), change.FirstFrameDelay);
    }

    /// <summary>
    /// Writes a one-field argument group holding Change, then this class's own fields, then the
    /// base behaviour's fields. __StateRegister pairs this writer with the reader constructor, so
    /// reordering these calls changes the written layout.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_0);
        __writer.Write(Change);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectBehaviour(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(IStateGraphWriter __writer)
    {
        // The count matches the two Field/Write pairs that follow, so Change is written again here
        // even though the argument group already holds it.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_0);
        __writer.Write(Change);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_1);
        __writer.Write(_images);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_0, Change);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject_1, _images);
    }

    /// <summary>
    /// Base state is visited before this class's own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectBehaviour(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type.
        if (!__registry.Begin(typeof(LastingBlockReactionObject))) return;
        __registry.Node<LastingBlockReactionObject>(
            new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(__writer),
            __reader => new LastingBlockReactionObject(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_LastingBlockReactionObject(__visitor),
            null);
        // Registers the type arguments of the player held in _images, then the player type itself.
        __registry.Enum<RoomObjectFrameRun>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        AnimationPlayer<RoomObjectFrameRun, LastingBlockReactionFrame, NoAnimationCue>.__StateRegister(__registry);
    }
}
