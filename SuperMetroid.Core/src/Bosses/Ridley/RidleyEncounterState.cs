/*
 * Holds the encounter state shared by every man of Ridley: a two-way step that is either a reveal
 * phase or a fight phase the subclass chooses, plus flight, tail, colours, countdown, motion mode,
 * hurt-flash choice and two fade players. The step only moves forward: RevealPhase may be
 * reassigned while in reveal, SetFightPhase swaps in a fight record, and from then on reading or
 * writing the reveal phase throws. The rest of the class saves, restores, walks and registers this
 * state through the state-graph writer, reader, visitor and registry. Every write and read lists
 * the same ten fields in the same order, and each record of the nested step union writes its own
 * Phase.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The shared encounter state every man of Ridley runs.
///
/// It holds the man's <em>situation</em>: the reveal-or-fight encounter step and the attack A.I. phase
/// beneath it. It also holds the movement mode (<see cref="Motion"/>) and the <em>presentation</em>: the
/// hurt-flash shading and the eye and body colour fades.
///
/// Each man derives from this node, supplies whether he carries Samus and sets his own attack A.I. phase
/// through <see cref="SetFightPhase{TPhase}"/>.
/// </summary>
public abstract partial class RidleyEncounterState : IStateGraphNode
{
    /// <summary>Whether this man carries Samus during his flight.</summary>
    internal abstract bool CarriesSamus { get; }

    /// <summary>
    /// Flight and Tail are set only by the two constructors; a restore into an existing object
    /// refills them in place through Fixed and does not replace them.
    /// </summary>
    public RidleyFlightState Flight { get; }
    public RidleyTailState Tail { get; }
    /// <summary>
    /// Colours feeds both shading properties below; it is get-only, so a restore refills this
    /// instance, and the reader constructor replaces the initializer's object.
    /// </summary>
    internal RidleyColours Colours { get; } = new();
    /// <summary>
    /// The countdown is saved as a child node and, like Colours, is refilled in place when
    /// restoring into an existing object.
    /// </summary>
    public BossCountdown PhaseTimer { get; } = new();

    /// <summary>
    /// FightMode and Motion are saved with WriteEnum and are not walked by the visitor as child
    /// nodes.
    /// </summary>
    public RidleyFightMode FightMode { get; internal set; }

    /// <summary>
    /// MovementAnimationEnabled is derived from this value, so setting Motion to Running is what
    /// turns the movement animation on.
    /// </summary>
    public RidleyMotion Motion { get; internal set; }

    /// <summary>The disassembly's "Ridley A.I. Running?" — true while the movement animation plays.</summary>
    public bool MovementAnimationEnabled => Motion == RidleyMotion.Running;

    /// <summary>
    /// Saved as a plain value, not a node, and left out of the visitor walk; its TailAndWings and
    /// Body parts each choose the shading for their own sprites.
    /// </summary>
    internal RidleyHurtFlashShowing HurtFlashShows { get; set; }

    /// <summary>
    /// Both shadings are computed from Colours on every read, so a change to HurtFlashShows or
    /// Colours shows at the next draw with no extra bookkeeping.
    /// </summary>
    public PictureShading TailAndWingsShading => Colours.SpriteShading(HurtFlashShows.TailAndWings);
    public PictureShading CommonDrawShading => Colours.SpriteShading(HurtFlashShows.Body);

    /// <summary>
    /// The man's situation: <see cref="RidleyRevealPhase.WaitForDoorTransition"/> until he lifts off, then his
    /// attack A.I. phase.
    /// </summary>
    private EncounterStep step = new EncounterStep.InReveal(RidleyRevealPhase.WaitForDoorTransition);

    /// <summary>
    /// True for any step that is not InReveal, that is any InFight&lt;TPhase&gt; whatever TPhase
    /// is; the RevealPhase setter refuses after lift-off, so normal play never turns this back to
    /// false.
    /// </summary>
    public bool LiftedOff => step is not EncounterStep.InReveal;

    /// <summary>
    /// The reveal phase; a fighting man runs no reveal phase, and asking is the same kind of fault as
    /// <see cref="FightPhase{TPhase}"/> asked before lift-off.
    /// </summary>
    public RidleyRevealPhase RevealPhase
    {
        // A fight step casts to null, so the null-coalescing throw fires; reading RevealPhase
        // after lift-off never returns an old value.
        get => (step as EncounterStep.InReveal)?.Phase ?? throw LiftedOffAlready();
        internal set
        {
            // This check keeps the one-way order: once SetFightPhase has run, no reveal phase can
            // be written back. Before that, each set swaps in a new immutable InReveal record and
            // does not change the old one.
            if (LiftedOff) throw LiftedOffAlready();
            step = new EncounterStep.InReveal(value);
        }
    }

    /// <summary>
    /// The pattern needs the exact closed type InFight&lt;TPhase&gt;; a man still in reveal takes
    /// the throw, whose message is built by NotLiftedOff from the current RevealPhase.
    /// </summary>
    private protected TPhase FightPhase<TPhase>()
        => step is EncounterStep.InFight<TPhase> fight ? fight.Phase : throw NotLiftedOff();

    /// <remarks>
    /// Moves the man into (or along) the fight step; the reveal phase is gone from then on.
    /// </remarks>
    private protected void SetFightPhase<TPhase>(TPhase phase)
        => step = new EncounterStep.InFight<TPhase>(phase);

    /// <summary>
    /// The fault a man's attacker methods raise when called before Samus has lifted off; it names the reveal
    /// phase he still runs.
    /// </summary>
    private protected InvalidOperationException NotLiftedOff()
        => new($"Ridley has not lifted off; he runs reveal phase {RevealPhase}.");

    /// <summary>
    /// Static and fixed in wording because a fight step has no reveal phase to name; both the
    /// RevealPhase getter and its setter throw it.
    /// </summary>
    private static InvalidOperationException LiftedOffAlready()
        => new("Ridley has lifted off; he runs no RidleyRevealPhase.");

    /// <summary>
    /// The fade's two animation players, restored in declaration order (<c>EyeFade</c>, <c>BodyFade</c>).
    /// </summary>
    internal AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> EyeFade { get; } = RidleyFadeAnimations.EyesFadingIn();
    /// <summary>
    /// EyeFade and BodyFade start as the fade-in players; the write, visit and restore lists all
    /// keep them in EyeFade-then-BodyFade order.
    /// </summary>
    internal AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> BodyFade { get; } = RidleyFadeAnimations.BodyFadingIn();

    /// <summary>
    /// Builds a man's encounter node from his flight and tail state.
    /// </summary>
    private protected RidleyEncounterState(RidleyFlightState flight, RidleyTailState tail)
    {
        // Apart from the reader constructor, nothing in the class assigns Flight or Tail again.
        Flight = flight;
        Tail = tail;
    }

    /// <summary>
    /// Passes straight to the own-field writer, so this class's restore-order layout is exactly its
    /// ten-field block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(__writer);
    }

    /// <summary>
    /// Declares ten fields and writes each as a key followed by its value. The order must match
    /// __StateRestoreOwn and the reader constructor, which read the same ten fields in this order;
    /// otherwise each value would land in the wrong member. Node members go through Write, the two
    /// enums through WriteEnum and HurtFlashShows through WriteValue.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphWriter __writer)
    {
        __writer.Fields(10);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0);
        __writer.Write(Flight);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1);
        __writer.Write(Tail);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2);
        __writer.Write(Colours);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_3);
        __writer.WriteEnum(FightMode);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_4);
        __writer.WriteEnum(Motion);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5);
        __writer.Write(PhaseTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_6);
        __writer.WriteValue(HurtFlashShows);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7);
        // step is written as a node, so whichever EncounterStep record is current writes its own
        // Phase through the writer registered for its type.
        __writer.Write(step);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8);
        __writer.Write(EyeFade);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9);
        __writer.Write(BodyFade);
    }

    /// <summary>
    /// Writes the same ten-field block as the own writer, field for field and in the same order.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphWriter __writer)
    {
        __writer.Fields(10);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0);
        __writer.Write(Flight);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1);
        __writer.Write(Tail);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2);
        __writer.Write(Colours);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_3);
        __writer.WriteEnum(FightMode);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_4);
        __writer.WriteEnum(Motion);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5);
        __writer.Write(PhaseTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_6);
        __writer.WriteValue(HurtFlashShows);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7);
        __writer.Write(step);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8);
        __writer.Write(EyeFade);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9);
        __writer.Write(BodyFade);
    }

    /// <summary>
    /// Visits only the seven members written as nodes; FightMode and Motion (keys 3 and 4) and
    /// HurtFlashShows (key 6) are skipped, which is why the keys jump from 2 to 5 and from 5 to 7.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0, Flight);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1, Tail);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2, Colours);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5, PhaseTimer);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7, step);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8, EyeFade);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9, BodyFade);
    }

    protected void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(__visitor);
    }

    /// <summary>
    /// Restores into a live object: get-only node members are refilled through Fixed and keep the
    /// same instances, while the enums, HurtFlashShows and step get new values. Keys are checked in
    /// the order the writer used.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState(IStateGraphReader __reader)
    {
        __reader.Fields(10);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0);
        __reader.Fixed<RidleyFlightState>(Flight);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1);
        __reader.Fixed<RidleyTailState>(Tail);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2);
        __reader.Fixed<RidleyColours>(Colours);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_3);
        FightMode = __reader.ReadEnum<RidleyFightMode>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_4);
        Motion = __reader.ReadEnum<RidleyMotion>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5);
        __reader.Fixed<BossCountdown>(PhaseTimer);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_6);
        // HurtFlashShows is read back as a value, matching the WriteValue used when saving.
        HurtFlashShows = __reader.Read<RidleyHurtFlashShowing>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7);
        // Assigning the field directly lets a restore move the step either way, including back to
        // reveal, which RevealPhase and SetFightPhase alone never do.
        step = __reader.Read<EncounterStep>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8);
        __reader.Fixed<AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>>(EyeFade);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9);
        __reader.Fixed<AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>>(BodyFade);
    }

    /// <summary>
    /// Builds a new object from a saved stream. C# still runs the member initializers first, so
    /// Colours, PhaseTimer, both fade players and the default reveal step are created and then
    /// replaced by the values read below.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected RidleyEncounterState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers this object with the reader before any of its fields is read.
        __reader.Created(this);
        __reader.Fields(10);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0);
        // Here the get-only members are assigned from fresh reads, not refilled with Fixed,
        // because no instance exists yet to refill.
        Flight = __reader.Read<RidleyFlightState>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1);
        Tail = __reader.Read<RidleyTailState>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2);
        Colours = __reader.Read<RidleyColours>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_3);
        FightMode = __reader.ReadEnum<RidleyFightMode>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_4);
        Motion = __reader.ReadEnum<RidleyMotion>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5);
        PhaseTimer = __reader.Read<BossCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_6);
        HurtFlashShows = __reader.Read<RidleyHurtFlashShowing>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7);
        // Reading step as a node rebuilds whichever record type was saved, through the factory
        // registered for that type.
        step = __reader.Read<EncounterStep>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8);
        EyeFade = __reader.Read<AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9);
        BodyFade = __reader.Read<AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// A false result from Begin ends the call, so each type is described once even when several
    /// nodes reach it. After that it registers the class name and the enum and node types its
    /// fields use, down through the fade player type and the step union.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RidleyEncounterState)))
        {
            return;
        }
        // The class is not generic, so its name is the full type name with an empty type-argument
        // list.
        __registry.Name(typeof(RidleyEncounterState), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", Array.Empty<Type>()));
        __registry.Enum<RidleyFightMode>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFightMode", Array.Empty<Type>()), false);
        __registry.Enum<RidleyMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyMotion", Array.Empty<Type>()), false);
        __registry.Enum<RidleyFadeSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFadeSegment", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.__StateRegister(__registry);
        // Registering EncounterStep also reaches InReveal; each closed InFight<TPhase> has its own
        // __StateRegister for its TPhase.
        EncounterStep.__StateRegister(__registry);
    }

    /// <summary>
    /// Each key pairs the owning type's full name with a member name; the writer, the visitor and
    /// both readers all use these same static objects.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_0
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(Flight));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_1
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(Tail));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_2
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(Colours));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_3
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(FightMode));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_4
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(Motion));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_5
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(PhaseTimer));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_6
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(HurtFlashShows));
    /// <summary>
    /// The private field's key spells out "step" as a literal string.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_7
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", "step");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_8
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(EyeFade));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_9
        = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState", nameof(BodyFade));

    /// <summary>
    /// <para>What every man of Ridley IS for the duration of the fight: still in his reveal, or fighting in his
    /// attack A.I. phase. A discriminated union, so the two ways of being a man carry only the fields meaningful
    /// to each — a fighting man carries no <see cref="RidleyRevealPhase"/>.</para>
    ///
    /// <para>A PRIVATE nested union of the node, reached from outside only through <see cref="RevealPhase"/>,
    /// <see cref="LiftedOff"/> and <see cref="FightPhase{TPhase}"/> (<see cref="SetFightPhase{TPhase}"/> writes
    /// the fight arm). The reveal arm carries the reveal enum as a field; the fight arm is generic in the man's
    /// own attack A.I. enum. Both are immutable records, each its own <see cref="IStateGraphNode"/> so its phase
    /// is a saved field of its own.</para>
    /// </summary>
    private abstract partial record EncounterStep : IStateGraphNode
    {
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__writer);
        }

        /// <summary>
        /// The base record has no fields of its own, so it writes an empty block that each derived
        /// record adds after its own.
        /// </summary>
        protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphVisitor __visitor)
        {
        }

        protected void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__visitor);
        }

        protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(IStateGraphReader __reader)
        {
            __reader.Fields(0);
        }

        /// <summary>
        /// The union's base holds no data; being abstract, a step is always one of the nested
        /// records.
        /// </summary>
        protected EncounterStep()
        {
        }

        /// <summary>
        /// The reader constructor for the base registers the object and expects an empty field
        /// block.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        protected EncounterStep(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers the base name and then InReveal, which in turn registers the reveal enum.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EncounterStep)))
            {
                return;
            }
            __registry.Name(typeof(EncounterStep), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep", Array.Empty<Type>()));
            InReveal.__StateRegister(__registry);
        }

        internal sealed partial record InReveal(RidleyRevealPhase Phase) : EncounterStep, IStateGraphNode
        {
            /// <summary>
            /// Writes three blocks in turn: Phase as the constructor argument under the "(Phase)"
            /// key, the record's own Phase field under "Phase", then the base's empty block. A
            /// saved InReveal therefore carries its phase twice.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal_0);
                __writer.WriteEnum(Phase);
                __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal_0);
                __writer.WriteEnum(Phase);
            }

            /// <summary>
            /// Phase is an enum, so there is no child node to visit.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(IStateGraphVisitor __visitor)
            {
            }

            /// <summary>
            /// Walks the base part first and then this record, the same base-then-derived order the
            /// walk uses for InFight.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(__visitor);
            }

            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(InReveal)))
                {
                    return;
                }
                // Registers the writer, a factory that builds the record from a reader, and the
                // visitor; the last argument is passed as null.
                __registry.Node<InReveal>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InReveal", Array.Empty<Type>()),
                    (IStateGraphWriter __writer, InReveal __value) =>
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(__writer),
                    (IStateGraphReader __reader) => new InReveal(__reader, default(StateGraphRestore)),
                    (InReveal __value, IStateGraphVisitor __visitor) =>
                        __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal(__visitor),
                    null);
                // The reveal enum is registered here, next to the only record that stores it.
                __registry.Enum<RidleyRevealPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyRevealPhase", Array.Empty<Type>()), false);
            }

            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal_0
                = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InReveal", "Phase");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InReveal_0
                = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InReveal", "(Phase)");
        }

        internal sealed partial record InFight<TPhase>(TPhase Phase) : EncounterStep, IStateGraphNode
        {
            /// <summary>
            /// Same three-block layout as InReveal, but Phase goes through Write, not WriteEnum,
            /// because TPhase may be any type.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1_0);
                __writer.Write(Phase);
                __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1_0);
                __writer.Write(Phase);
            }

            private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(IStateGraphVisitor __visitor)
            {
                // Unlike in InReveal, Phase is offered to the visitor as a child because TPhase is
                // not known to be an enum.
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1_0, Phase);
            }

            private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(__visitor);
            }

            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // Begin is keyed on the closed type, so each TPhase a man uses is registered
                // separately.
                if (!__registry.Begin(typeof(InFight<TPhase>)))
                {
                    return;
                }
                __registry.Node<InFight<TPhase>>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InFight`1", new Type[] { typeof(TPhase) }),
                    (IStateGraphWriter __writer, InFight<TPhase> __value) =>
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(__writer),
                    (IStateGraphReader __reader) => new InFight<TPhase>(__reader, default(StateGraphRestore)),
                    (InFight<TPhase> __value, IStateGraphVisitor __visitor) =>
                        __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1(__visitor),
                    null);
            }

            /// <summary>
            /// Both keys name the generic definition InFight`1 and not the closed type, so every
            /// TPhase uses the same key strings.
            /// </summary>
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1_0
                = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InFight`1", "Phase");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_RidleyEncounterState_EncounterStep_InFight_1_0
                = new("SuperMetroid.Core.Bosses.Ridley.RidleyEncounterState+EncounterStep+InFight`1", "(Phase)");
        }
    }
}
