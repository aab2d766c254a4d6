/*
 * Holds the mutable state of one Baby Metroid (its action, body playback, membrane animation,
 * countdowns, horizontal lock, cry settings, shown membrane pulse, departure side and velocity)
 * and lets a state graph save, restore, walk and register it. Saving writes thirteen labelled
 * fields in one fixed order, and the restoring constructor reads them back in exactly that order,
 * so the two lists must change together. The visit walks only the members that are nodes of their
 * own, and registration records this type along with the enums and generic types its fields use.
 * The membrane pace is not stored separately but read from the membrane player's current segment.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mutable Baby Metroid state: action, animation,
/// periodic deadlines, horizontal lock, mood, and velocity.
/// </summary>
public sealed partial class BabyMetroidEnemyState : IStateGraphNode
{
    /// <summary>
    /// The body's current animation; the action constructor sets it from the starting segment, and
    /// code in the assembly can replace it whole through the setter.
    /// </summary>
    internal AnimationPlayback<BabyMetroidSegment> Playback
    {
        get;
        set;
    }

    /// <summary>
    /// Membrane animation player keyed by pace, with pulse frames and cues; it starts on the calm
    /// pace at the first pulse, and its playing segment is the only source of MembranePace.
    /// </summary>
    internal AnimationPlayer<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue> Membrane
    {
        get;
    } = BabyMetroidMembraneAnimations.StandingOn(BabyMetroidMembranePace.Calm, BabyMetroidMembranePulse.First, 1);

    /// <summary>
    /// This and the other get-only members below have no setter, so outside the restoring
    /// constructor the same objects serve for the whole life of the state and are changed in place
    /// rather than swapped.
    /// </summary>
    public BossCountdown StateTimer
    {
        get;
    } = new BossCountdown();

    public BossCountdown SidehopperDrain
    {
        get;
    } = new BossCountdown();

    public BabyMetroidHorizontalLock HorizontalLock
    {
        get;
    } = new BabyMetroidHorizontalLock();

    /// <summary>
    /// Derived, not stored: each read asks the membrane player which segment is playing, so the
    /// value follows PaceMembrane and the player's own progress.
    /// </summary>
    public BabyMetroidMembranePace MembranePace
    {
        get => Membrane.Playback.PlayingSegment;
    }

    /// <summary>
    /// Hands the membrane player the animation for the given pace; MembranePace then reports
    /// whatever segment the player plays.
    /// </summary>
    internal void PaceMembrane(BabyMetroidMembranePace pace) =>
        Membrane.GoOnIn(BabyMetroidMembraneAnimations.At(pace));

    /// <summary>
    /// Unlike the other countdowns it has no initializer and the action constructor does not set
    /// it, so it keeps its default until assigned from inside the assembly; it is still saved,
    /// restored and visited like the rest.
    /// </summary>
    public BossCountdown SamusHeightHover
    {
        get;
        internal set;
    }

    /// <summary>
    /// Starts false and can be changed only from inside the assembly.
    /// </summary>
    public bool CryEnabled
    {
        get;
        internal set;
    }

    /// <summary>
    /// Created through Lasting(4) rather than the parameterless constructor used for the other
    /// initialized countdowns.
    /// </summary>
    public BossCountdown CryWait
    {
        get;
    } = BossCountdown.Lasting(4);

    /// <summary>
    /// Which membrane pulse is shown, if any; null means no membrane shade is layered onto the
    /// colours.
    /// </summary>
    internal BabyMetroidMembranePulse? MembraneShown
    {
        get;
        set;
    }

    /// <summary>
    /// Chosen on every read: with a pulse shown, for example the first pulse, the target colours
    /// are combined through With with that pulse's membrane shade; with none, the plain target
    /// colours are used. Being computed, it is never saved.
    /// </summary>
    internal PictureShading Shading => MembraneShown is { } shown
        ? BabyMetroidShades.InTargetColours.With(BabyMetroidShades.Membrane(shown))
        : BabyMetroidShades.InTargetColours;

    /// <summary>
    /// False until set from inside the assembly.
    /// </summary>
    public bool ReactsToSamus
    {
        get;
        internal set;
    }

    /// <summary>
    /// Starts a live creature in the given action on the given body animation; every other member
    /// keeps its initializer or default, so both flags start false and DepartureSide holds its
    /// enum's zero value.
    /// </summary>
    internal BabyMetroidEnemyState(BabyMetroidAction action,
                                   BabyMetroidSegment animation)
    {
        Action = action;
        Playback = BabyMetroidAnimations.Starting(animation);
    }

    public BabyMetroidAction Action
    {
        get;
        internal set;
    }

    public HorizontalDirection DepartureSide
    {
        get;
        internal set;
    }

    public PixelVelocity<RoomPixels> Velocity
    {
        get;
        internal set;
    }

    /// <summary>
    /// Entry point the registry calls to save this state; it only forwards to the own-field writer
    /// because the class has no base type whose fields would have to be written first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(IStateGraphWriter __writer)
    {
        // Declares thirteen fields up front; the count and the order of the Field and write pairs
        // below must match the restoring constructor, which reads the same descriptors in the same
        // sequence. Enums go through WriteEnum, bools through WriteScalar, playback and velocity
        // through WriteValue, and the membrane, countdowns, lock and shown pulse through Write.
        __writer.Fields(13);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_0);
        __writer.WriteValue<AnimationPlayback<BabyMetroidSegment>>(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_1);
        __writer.WriteEnum<BabyMetroidAction>(Action);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_2);
        __writer.WriteEnum<HorizontalDirection>(DepartureSide);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_3);
        __writer.WriteValue<PixelVelocity<RoomPixels>>(Velocity);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_4);
        __writer.Write(Membrane);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_5);
        __writer.Write(StateTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_6);
        __writer.Write(SidehopperDrain);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_7);
        __writer.Write(SamusHeightHover);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_8);
        __writer.Write(HorizontalLock);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_9);
        __writer.WriteScalar<bool>(CryEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_10);
        __writer.Write(CryWait);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_11);
        __writer.Write(MembraneShown);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_12);
        __writer.WriteScalar<bool>(ReactsToSamus);
    }

    /// <summary>
    /// Walks seven children: the body playback, the membrane player, four countdowns and the
    /// horizontal lock. The enums, bools, velocity and shown pulse are written but not visited;
    /// each child is passed with the same descriptor used when writing it.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_0, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_4, Membrane);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_5, StateTimer);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_6, SidehopperDrain);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_7, SamusHeightHover);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_8, HorizontalLock);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_10, CryWait);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(__visitor);
    }

    /// <summary>
    /// Restores a state from a reader; SetsRequiredMembers marks this constructor as setting every
    /// required member.
    /// </summary>
    [SetsRequiredMembers]
    private BabyMetroidEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Announces the new instance to the reader before any field is read, so the reader already
        // has it while the nested members are read.
        __reader.Created(this);
        // Same thirteen-field count as the writer; the initializers for Membrane, the countdowns
        // and the lock have already run and are overwritten below by the stored values.
        __reader.Fields(13);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_0);
        Playback = __reader.Read<AnimationPlayback<BabyMetroidSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_1);
        Action = __reader.ReadEnum<BabyMetroidAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_2);
        DepartureSide = __reader.ReadEnum<HorizontalDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_3);
        Velocity = __reader.Read<PixelVelocity<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_4);
        Membrane = __reader.Read<AnimationPlayer<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_5);
        StateTimer = __reader.Read<BossCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_6);
        SidehopperDrain = __reader.Read<BossCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_7);
        SamusHeightHover = __reader.Read<BossCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_8);
        HorizontalLock = __reader.Read<BabyMetroidHorizontalLock>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_9);
        CryEnabled = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_10);
        CryWait = __reader.Read<BossCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_11);
        MembraneShown = __reader.Read<BabyMetroidMembranePulse?>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_12);
        ReactsToSamus = __reader.ReadScalar<bool>();
    }

    /// <summary>
    /// One descriptor per saved member, labelled by the type's full name and the member name; the
    /// writer, reader and visitor all pass these same objects, so a slot is named identically on
    /// save, restore and walk.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "Action");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "DepartureSide");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "Velocity");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "Membrane");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_5 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "StateTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_6 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "SidehopperDrain");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_7 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "SamusHeightHover");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_8 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "HorizontalLock");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_9 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "CryEnabled");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_10 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "CryWait");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_11 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "MembraneShown");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState_12 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState", "ReactsToSamus");

    /// <summary>
    /// Instance hook that forwards to the static registration, so registering through an instance
    /// or through the type takes one path.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers this type's save, restore and visit callbacks under its full name, then the types
    /// its fields use. When Begin returns false the method returns at once and registers nothing.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BabyMetroidEnemyState)))
        {
            return;
        }
        __registry.Node<BabyMetroidEnemyState>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEnemyState"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(__writer),
            __reader => new BabyMetroidEnemyState(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEnemyState(__visitor),
            null
        );
        // Dependencies follow the written field order: the segment enum before the playback built
        // on it, then the action and direction enums, velocity, and the membrane's pace and cue
        // enums before its player.
        __registry.Enum<BabyMetroidSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment"), false);
        AnimationPlayback<BabyMetroidSegment>.__StateRegister(__registry);
        __registry.Enum<BabyMetroidAction>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAction"), false);
        __registry.Enum<HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
        PixelVelocity<RoomPixels>.__StateRegister(__registry);
        __registry.Enum<BabyMetroidMembranePace>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePace"), false);
        __registry.Enum<BabyMetroidMembraneCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue"), false);
        AnimationPlayer<BabyMetroidMembranePace, BabyMetroidMembranePulse, BabyMetroidMembraneCue>.__StateRegister(__registry);
    }
}
