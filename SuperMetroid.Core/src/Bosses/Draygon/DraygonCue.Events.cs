/*
 * Defines Draygon's closed set of event cases, each holding only the data its handler needs. Code
 * that consumes cues calls React with a DraygonCueReactions implementation and a context value.
 * The cue then passes itself and the context to the one handler method that matches its case. The
 * generic context lets each consumer carry its own state through the handlers without the cue
 * knowing its type. Cases without data expose a shared Instance, while cases carrying a direction,
 * offset, sound or effect kind are built each time they are used.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

// Draygon's declarative event cues.
internal abstract partial record DraygonCue
{
    /// <summary>
    /// The private constructor stops any type outside this record from deriving from it. A new case
    /// must therefore be nested here, with a matching method added to the reactions type.
    /// </summary>
    private DraygonCue() { }

    /// <summary>
    /// This is double dispatch: each override names its handler directly, so consumers never switch
    /// on the cue's type. TContext reaches the handler unchanged.
    /// </summary>
    internal abstract void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context);

    internal sealed partial record StartPartAnimations(DraygonSegment Body,DraygonSegment Eye,DraygonSegment Tail,DraygonSegment Arms) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                // The handler receives this cue, so it reads the four segments from the cue's
                // properties rather than from separate arguments.
                Ensure.NotNull(reactions, "reactions").StartPartAnimations(this, context);
        }
    }

    internal sealed partial record TrackWithEye(HorizontalDirection Facing) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").TrackWithEye(this, context);
        }
    }

    internal sealed partial record ShiftBodyPicture(Offset16<RoomPixels> Shift) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").ShiftBodyPicture(this, context);
        }
    }

    internal sealed partial record QueueSound(SoundEffectId Sound) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").QueueSound(this, context);
        }
    }

    internal sealed partial record SpawnDyingEffect(RoomEffectActorKind Kind) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").SpawnDyingEffect(this, context);
        }
    }

    internal sealed partial record ParalyseTailAndArms : DraygonCue
    {
        /// <summary>
        /// With no fields, record equality treats any two instances as equal, so reusing Instance
        /// avoids allocating a new cue each time one is emitted.
        /// </summary>
        internal static ParalyseTailAndArms Instance { get; } = new();

        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").ParalyseTailAndArms(this, context);
        }
    }

    internal sealed partial record SetBodyIntangible : DraygonCue
    {
        internal static SetBodyIntangible Instance { get; } = new();

        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").SetBodyIntangible(this, context);
        }
    }

    internal sealed partial record ReleaseSamus : DraygonCue
    {
        internal static ReleaseSamus Instance { get; } = new();

        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").ReleaseSamus(this, context);
        }
    }

    internal sealed partial record TailWhipHit : DraygonCue
    {
        internal static TailWhipHit Instance { get; } = new();

        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").TailWhipHit(this, context);
        }
    }

    internal sealed partial record SpawnGoop(HorizontalDirection Direction) : DraygonCue
    {
        
        internal override void React<TContext>(DraygonCueReactions<TContext> reactions, TContext context)
        {
                Ensure.NotNull(reactions, "reactions").SpawnGoop(this, context);
        }
    }
}
