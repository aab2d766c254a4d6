/*
 * A closed set of frame sources for a colour effect. One case is an animation of its own segments;
 * the other is the suit heat pulse, which holds no animation. The private base constructor means
 * only the nested records can derive from this, so callers can rely on exactly these two cases.
 * OwnSegments lists the segments a case names, and Played returns the animation to run. The heat
 * pulse has no segments and throws from Played, so it must be picked out before playing. Base
 * registration registers both cases and adds SuitHeatPulse as a catalog member.
 */
#nullable enable
#pragma warning disable
#pragma warning disable CS8618,CS9264

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Fx.ColourEffects;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;

namespace SuperMetroid.Core.Fx;

internal abstract partial record ColourEffectFrames : IStateGraphNode
{
    /// <summary>
    /// Private, so only the nested records can derive from this base.
    /// </summary>
    private ColourEffectFrames()
    {
    }

    /// <summary>
    /// Segments this case names directly. It is empty for the heat pulse.
    /// </summary>
    internal abstract IEnumerable<ColourEffectSegment> OwnSegments
    {
        get;
    }

    /// <summary>
    /// The animation to run. It throws for the heat pulse, so check the case first.
    /// </summary>
    internal abstract Animation<ColourEffectSegment> Played
    {
        get;
    }

    /// <summary>
    /// The heat shimmer: plays its suit's heat pulse, with no animation of
    /// its own.
    /// </summary>
    internal static ColourEffectFrames SuitHeatPulse { get; } = new PlaysSuitHeatPulse();

    /// <summary>
    /// The explicit frames of one animation.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Fx.ColourEffectFrames+OwnAnimation")]
    internal sealed partial record OwnAnimation(Animation<ColourEffectSegment> Animation) : ColourEffectFrames, IStateGraphNode
    {
        /// <summary>
        /// Takes each phase's segment in phase order. A segment used by several phases appears once
        /// per phase.
        /// </summary>
        internal override IEnumerable<ColourEffectSegment> OwnSegments => Animation.Phases.Select(phase => phase.Segment);

        internal override Animation<ColourEffectSegment> Played => Animation;

        /// <summary>
        /// Writes the animation under its argument field name, then again under its property name,
        /// then the base's empty block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation_0);
            __writer.Write(Animation);
            __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Fx_ColourEffectFrames(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation_0);
            __writer.Write(Animation);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(IStateGraphVisitor __visitor)
        {
            // The held animation is the only child a visitor reaches below this case.
            __visitor.Child(__StateField_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation_0, Animation);
        }

        private void __StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(IStateGraphVisitor __visitor)
        {
            // Visits the base first, which has no children, then this case's animation.
            __StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers this case, the segment enum and the held animation type, so that a reader can
        /// rebuild the nested animation.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(OwnAnimation))) return;
            __registry.Node<OwnAnimation>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffectFrames+OwnAnimation"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(__writer), __reader => new OwnAnimation(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation(__visitor), null);
            __registry.Enum<ColourEffectSegment>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment"), false);
            Animation<ColourEffectSegment>.__StateRegister(__registry);
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation_0 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectFrames+OwnAnimation", "Animation");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Fx_ColourEffectFrames_OwnAnimation_0 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectFrames+OwnAnimation", "(Animation)");
    }

    /// <summary>
    /// The dynamic frames of a suit's heat pulse.
    /// </summary>
    private sealed partial record PlaysSuitHeatPulse : ColourEffectFrames, IStateGraphNode
    {
        /// <summary>
        /// The record is private, so outside code reaches an instance through SuitHeatPulse.
        /// </summary>
        public PlaysSuitHeatPulse()
        {
        }

        /// <summary>
        /// Restore path: the base constructor reports the object to the reader and reads an empty
        /// field set. This level then does the same for its own empty set.
        /// </summary>
        [SetsRequiredMembers]
        private PlaysSuitHeatPulse(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Empty, because this case holds no animation.
        /// </summary>
        internal override IEnumerable<ColourEffectSegment> OwnSegments => Array.Empty<ColourEffectSegment>();

        /// <summary>
        /// Always throws, because this case has no animation to return.
        /// </summary>
        internal override Animation<ColourEffectSegment> Played => throw new InvalidOperationException("The heat shimmer plays its suit's heat pulse, with no animation of its own.");

        /// <summary>
        /// Writes only empty blocks, the base's and then its own, because this case has no state.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames(__writer);
            __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(PlaysSuitHeatPulse))) return;
            // Registers this case as a node with no fields. Restore constructs it from the reader.
            __registry.Node<PlaysSuitHeatPulse>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffectFrames+PlaysSuitHeatPulse"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(__writer), __reader => new PlaysSuitHeatPulse(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames_PlaysSuitHeatPulse(__visitor), null);
        }
    }

    /// <summary>
    /// Lets an Animation&lt;ColourEffectSegment&gt; be used wherever frames are expected. Each
    /// conversion wraps it in a new OwnAnimation.
    /// </summary>
    public static implicit operator ColourEffectFrames(Animation<ColourEffectSegment> animation) => new OwnAnimation(animation);

    /// <summary>
    /// Base part of every case's write. The base has no fields, so it writes an empty block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Empty block that OwnAnimation appends after its own fields.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectFrames(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Fx_ColourEffectFrames(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Restore constructor called by the nested records' restore constructors. It reports the
    /// object to the reader and reads the base's empty field set.
    /// </summary>
    [SetsRequiredMembers]
    protected ColourEffectFrames(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers the base name, then both cases. It then adds a catalog entry that maps the name
    /// SuitHeatPulse to the shared instance, which the lambda reads on demand.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ColourEffectFrames))) return;
        __registry.Name(typeof(ColourEffectFrames), new StateGraphName("SuperMetroid.Core.Fx.ColourEffectFrames"));
        OwnAnimation.__StateRegister(__registry);
        PlaysSuitHeatPulse.__StateRegister(__registry);
        __registry.Catalog(typeof(ColourEffectFrames), new StateGraphName("SuperMetroid.Core.Fx.ColourEffectFrames"), new StateGraphCatalogMember("SuitHeatPulse", () => SuitHeatPulse));
    }

    /// <summary>
    /// Initialising this static field calls Mark with this type.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ColourEffectFrames));
}
