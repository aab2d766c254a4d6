/*
 * Defines the fixed set of phases that the ending sequence moves through, plus named groups of
 * those phases that callers can test membership against. Each phase is a singleton exposed as a
 * static property, and its name is the nameof of that property. Some phases also carry a delegate
 * that calls one Cast method on the ending object passed in. Some carry an EndingFloorShot as
 * well, and others carry only their name. Both types register with a state graph: a phase writes,
 * visits and reads back its single name field, and catalogs pair each property or field name with
 * a getter for its static value. The group sets are built from the phases and from each other
 * during static initialization, so the order of their declarations matters.
 */
using System;
using System.Collections.Frozen;
using System.Linq;

namespace SuperMetroid.Core.Frontend.Ending;

internal partial class EndingCreditsPhase : IStateGraphNode
{
    /// <summary>
    /// Explicit interface entry point. It forwards to the static registration, so the instance it
    /// is called on has no effect on what gets registered.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// This is the only state a phase holds at this level. It is written, visited and restored
    /// through the single field descriptor declared near the end of the class.
    /// </summary>
    private readonly string _name;

    /// <summary>
    /// Because the constructor is private protected, only this class and its subclasses in the same
    /// assembly can create phases, so no outside code can add a phase.
    /// </summary>
    private protected EndingCreditsPhase(string name)
    {
        _name = name;
    }

    /// <summary>
    /// Returns the nameof string given at construction. For example, Credits.ToString() yields
    /// "Credits", which is also its catalog key.
    /// </summary>
    public override string ToString()
    {
        return _name;
    }


    /// <summary>
    /// Each property initializer runs once during static initialization, and the getter returns
    /// that same instance afterwards. EndingCastPhase takes a name and a delegate; this one calls
    /// CastSetupEscapeFromZebes on the ending object it receives.
    /// </summary>
    internal static EndingCastPhase SetupEscapeFromZebes { get; } = new EndingCastPhase(nameof(SetupEscapeFromZebes), ending => ending.CastSetupEscapeFromZebes());
    /// <summary>
    /// EndingFloorCastPhase places an EndingFloorShot between the name and the delegate. The four
    /// phases from WaitForEscapeMusic to FadeOutSideCloudEscape all pass SideCloudEscape.
    /// </summary>
    internal static EndingFloorCastPhase WaitForEscapeMusic { get; } = new EndingFloorCastPhase(nameof(WaitForEscapeMusic), EndingFloorShot.SideCloudEscape, ending => ending.CastWaitForEscapeMusic());
    internal static EndingFloorCastPhase FadeInSideCloudEscape { get; } = new EndingFloorCastPhase(nameof(FadeInSideCloudEscape), EndingFloorShot.SideCloudEscape, ending => ending.CastFadeInSideCloudEscape());
    internal static EndingFloorCastPhase SideCloudEscape { get; } = new EndingFloorCastPhase(nameof(SideCloudEscape), EndingFloorShot.SideCloudEscape, ending => ending.CastSideCloudEscape());
    internal static EndingFloorCastPhase FadeOutSideCloudEscape { get; } =
        new EndingFloorCastPhase(nameof(FadeOutSideCloudEscape), EndingFloorShot.SideCloudEscape,
            ending => ending.CastFadeOutSideCloudEscape());
    /// <summary>
    /// The three top-and-bottom phases share the TopAndBottomCloudEscape shot, and each calls its
    /// own Cast method.
    /// </summary>
    internal static EndingFloorCastPhase FadeInTopAndBottomCloudEscape { get; } = new EndingFloorCastPhase(nameof(FadeInTopAndBottomCloudEscape), EndingFloorShot.TopAndBottomCloudEscape, ending => ending.CastFadeInTopAndBottomCloudEscape());
    internal static EndingFloorCastPhase TopAndBottomCloudEscape { get; } =
        new EndingFloorCastPhase(nameof(TopAndBottomCloudEscape), EndingFloorShot.TopAndBottomCloudEscape,
            ending => ending.CastTopAndBottomCloudEscape());
    internal static EndingFloorCastPhase FadeOutTopAndBottomCloudEscape { get; } =
        new EndingFloorCastPhase(nameof(FadeOutTopAndBottomCloudEscape), EndingFloorShot.TopAndBottomCloudEscape,
            ending => ending.CastFadeOutTopAndBottomCloudEscape());
    /// <summary>
    /// FadeInZebesExplosion, ZebesExplosionCrossfade and ZebesExplosionHold pass PlanetExplosion.
    /// </summary>
    internal static EndingFloorCastPhase FadeInZebesExplosion { get; } = new EndingFloorCastPhase(nameof(FadeInZebesExplosion), EndingFloorShot.PlanetExplosion, ending => ending.CastFadeInZebesExplosion());

    internal static EndingFloorCastPhase ZebesExplosionCrossfade { get; } = new EndingFloorCastPhase(nameof(ZebesExplosionCrossfade), EndingFloorShot.PlanetExplosion, ending => ending.CastZebesExplosionCrossfade());
    internal static EndingFloorCastPhase ZebesExplosionHold { get; } = new EndingFloorCastPhase(nameof(ZebesExplosionHold), EndingFloorShot.PlanetExplosion, ending => ending.CastZebesExplosionHold());
    /// <summary>
    /// The shot switches to Flyaway here and stays Flyaway for every phase up to FadeOutToCredits.
    /// BeforePlanetEscape still contains this phase and the two music waits after it.
    /// </summary>
    internal static EndingFloorCastPhase ZebesExplosionAnimation { get; } = new EndingFloorCastPhase(nameof(ZebesExplosionAnimation), EndingFloorShot.Flyaway, ending => ending.CastZebesExplosionAnimation());
    internal static EndingFloorCastPhase WaitForPlanetEscapeMusic { get; } = new EndingFloorCastPhase(nameof(WaitForPlanetEscapeMusic), EndingFloorShot.Flyaway, ending => ending.CastWaitForPlanetEscapeMusic());
    internal static EndingFloorCastPhase WaitForPlanetEscapeMusicQueue { get; } = new EndingFloorCastPhase(nameof(WaitForPlanetEscapeMusicQueue), EndingFloorShot.Flyaway, ending => ending.CastWaitForPlanetEscapeMusicQueue());
    internal static EndingFloorCastPhase PlanetEscapeFast { get; } = new EndingFloorCastPhase(nameof(PlanetEscapeFast), EndingFloorShot.Flyaway, ending => ending.CastPlanetEscapeFast());
    internal static EndingFloorCastPhase PlanetEscapeSlow { get; } = new EndingFloorCastPhase(nameof(PlanetEscapeSlow), EndingFloorShot.Flyaway, ending => ending.CastPlanetEscapeSlow());
    internal static EndingFloorCastPhase PlanetEscapeAccelerating { get; } = new EndingFloorCastPhase(nameof(PlanetEscapeAccelerating), EndingFloorShot.Flyaway, ending => ending.CastPlanetEscapeAccelerating());
    internal static EndingFloorCastPhase OperationSuccessfulText { get; } = new EndingFloorCastPhase(nameof(OperationSuccessfulText), EndingFloorShot.Flyaway, ending => ending.CastOperationSuccessfulText());
    internal static EndingFloorCastPhase FadeOutToCredits { get; } = new EndingFloorCastPhase(nameof(FadeOutToCredits), EndingFloorShot.Flyaway, ending => ending.CastFadeOutToCredits());
    /// <summary>
    /// Credits is a plain phase with only a name: it has no delegate and no shot. It is the one
    /// phase left out of BeforePlanetEscape, PlanetEscape and PostCredits alike.
    /// </summary>
    internal static EndingCreditsPhase Credits { get; } = new EndingCreditsPhase(nameof(Credits));

    /// <summary>
    /// These five post-credits phases carry a delegate but no floor shot. From PostCreditsReward
    /// onward, every phase except PostCreditsShot is a plain named phase.
    /// </summary>
    internal static EndingCastPhase PostCreditsBlank { get; } = new EndingCastPhase(nameof(PostCreditsBlank), ending => ending.CastPostCreditsBlank());
    internal static EndingCastPhase PostCreditsFadeIn { get; } = new EndingCastPhase(nameof(PostCreditsFadeIn), ending => ending.CastPostCreditsFadeIn());
    internal static EndingCastPhase PostCreditsShootingStars { get; } = new EndingCastPhase(nameof(PostCreditsShootingStars), ending => ending.CastPostCreditsShootingStars());
    internal static EndingCastPhase PostCreditsWaitingBackdrop { get; } = new EndingCastPhase(nameof(PostCreditsWaitingBackdrop), ending => ending.CastPostCreditsWaitingBackdrop());
    internal static EndingCastPhase PostCreditsWaitingSamus { get; } = new EndingCastPhase(nameof(PostCreditsWaitingSamus), ending => ending.CastPostCreditsWaitingSamus());
    /// <summary>
    /// PostCreditsReward is the only member of the RewardReveal group.
    /// </summary>
    internal static EndingCreditsPhase PostCreditsReward { get; } = new EndingCreditsPhase(nameof(PostCreditsReward));
    internal static EndingCreditsPhase PostCreditsCopyright { get; } = new EndingCreditsPhase(nameof(PostCreditsCopyright));
    internal static EndingCreditsPhase PostCreditsGesture { get; } = new EndingCreditsPhase(nameof(PostCreditsGesture));
    internal static EndingCreditsPhase PostCreditsJump { get; } = new EndingCreditsPhase(nameof(PostCreditsJump));
    /// <summary>
    /// EndingFloorScenePhase takes a name and a shot but no delegate. PostCreditsShot is the only
    /// phase that uses the RewardIcon shot.
    /// </summary>
    internal static EndingFloorScenePhase PostCreditsShot { get; } =
        new EndingFloorScenePhase(nameof(PostCreditsShot), EndingFloorShot.RewardIcon);
    internal static EndingCreditsPhase PostCreditsWhiteFlash { get; } = new EndingCreditsPhase(nameof(PostCreditsWhiteFlash));
    internal static EndingCreditsPhase PostCreditsLogo { get; } = new EndingCreditsPhase(nameof(PostCreditsLogo));

    /// <summary>
    /// These three close FromWaitingSamus and therefore PostCredits. SeeYouNextMission alone also
    /// forms FinalMessage.
    /// </summary>
    internal static EndingCreditsPhase ItemPercentage { get; } = new EndingCreditsPhase(nameof(ItemPercentage));
    internal static EndingCreditsPhase ItemPercentageScrollDown { get; } = new EndingCreditsPhase(nameof(ItemPercentageScrollDown));
    internal static EndingCreditsPhase SeeYouNextMission { get; } = new EndingCreditsPhase(nameof(SeeYouNextMission));


    /// <summary>
    /// This is the write entry that the registered writer lambda calls. Here it just delegates to
    /// the own-fields writer, because this class adds only the name.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphWriter __writer) { __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(__writer); }
    /// <summary>
    /// Declares one field, tags it with the shared descriptor, then writes the name string. The
    /// restore constructor and RestoreOwn read back in the same Fields, Field, Read order, so the
    /// count, descriptor or value type cannot change on one side without the other.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphWriter __writer) { __writer.Fields(1); __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0); __writer.Write(_name); }
    /// <summary>
    /// Performs the same sequence as WriteOwn, since this class has no further fields to include.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphWriter __writer) { __writer.Fields(1); __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0); __writer.Write(_name); }
    /// <summary>
    /// Reports the name to the visitor as a child, under the same descriptor used for writing and
    /// reading.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphVisitor __visitor) { __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0, _name); }
    protected void __StateVisit_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(__visitor); }
    /// <summary>
    /// Restores into an object that already exists. Since _name is readonly, Unsafe.AsRef turns the
    /// in reference into a writable ref, so the value read can be stored after construction.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(IStateGraphReader __reader) { __reader.Fields(1); __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0); global::System.Runtime.CompilerServices.Unsafe.AsRef<string>(in _name) = __reader.Read<string>(); }
    /// <summary>
    /// SetsRequiredMembers tells the compiler that this constructor satisfies any required members,
    /// so the factory lambda can call it without an object initializer.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected EndingCreditsPhase(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Created is called with the new instance before any field is read, and the field reads
        // then follow.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0);
        // Mirrors WriteOwn: one field, the same descriptor, and a string read into the readonly
        // field directly from the constructor.
        _name = __reader.Read<string>();
    }
    /// <summary>
    /// Registers the phase type with a registry. Node supplies the type name and the writer,
    /// factory and visitor lambdas. Catalog pairs each of the 35 phase property names, listed
    /// alphabetically, with a getter for its static instance.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before Node and Catalog run, so nothing
        // further is added for that call.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase))) return;
        // The StateGraphName gets an empty type-argument array because the class is not generic.
        // The factory builds a fresh instance through the restore constructor with a default
        // StateGraphRestore.
        __registry.Node<global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase>(
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase", global::System.Array.Empty<global::System.Type>()),
            static (IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(__writer),
            static (IStateGraphReader __reader) => new global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase(__reader, default(StateGraphRestore)),
            static (global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase(__visitor),
            null);
        // Catalog keys match the nameof strings stored in each phase's _name: the key
        // "FadeOutToCredits" returns EndingCreditsPhase.FadeOutToCredits, whose ToString is
        // "FadeOutToCredits". A phase added above gets a catalog key only once an entry is added
        // here too.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase), new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Credits", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.Credits),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeInSideCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeInSideCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeInTopAndBottomCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeInTopAndBottomCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeInZebesExplosion", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeInZebesExplosion),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeOutSideCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeOutSideCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeOutToCredits", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeOutToCredits),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FadeOutTopAndBottomCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.FadeOutTopAndBottomCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("ItemPercentage", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.ItemPercentage),
            new global::SuperMetroid.Core.StateGraphCatalogMember("ItemPercentageScrollDown", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.ItemPercentageScrollDown),
            new global::SuperMetroid.Core.StateGraphCatalogMember("OperationSuccessfulText", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.OperationSuccessfulText),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PlanetEscapeAccelerating", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PlanetEscapeAccelerating),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PlanetEscapeFast", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PlanetEscapeFast),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PlanetEscapeSlow", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PlanetEscapeSlow),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsBlank", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsBlank),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsCopyright", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsCopyright),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsFadeIn", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsFadeIn),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsGesture", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsGesture),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsJump", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsJump),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsLogo", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsLogo),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsReward", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsReward),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsShootingStars", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsShootingStars),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsShot", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsShot),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsWaitingBackdrop", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsWaitingBackdrop),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsWaitingSamus", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsWaitingSamus),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCreditsWhiteFlash", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.PostCreditsWhiteFlash),
            new global::SuperMetroid.Core.StateGraphCatalogMember("SeeYouNextMission", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.SeeYouNextMission),
            new global::SuperMetroid.Core.StateGraphCatalogMember("SetupEscapeFromZebes", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.SetupEscapeFromZebes),
            new global::SuperMetroid.Core.StateGraphCatalogMember("SideCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.SideCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TopAndBottomCloudEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.TopAndBottomCloudEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("WaitForEscapeMusic", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.WaitForEscapeMusic),
            new global::SuperMetroid.Core.StateGraphCatalogMember("WaitForPlanetEscapeMusic", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.WaitForPlanetEscapeMusic),
            new global::SuperMetroid.Core.StateGraphCatalogMember("WaitForPlanetEscapeMusicQueue", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.WaitForPlanetEscapeMusicQueue),
            new global::SuperMetroid.Core.StateGraphCatalogMember("ZebesExplosionAnimation", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.ZebesExplosionAnimation),
            new global::SuperMetroid.Core.StateGraphCatalogMember("ZebesExplosionCrossfade", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.ZebesExplosionCrossfade),
            new global::SuperMetroid.Core.StateGraphCatalogMember("ZebesExplosionHold", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.ZebesExplosionHold));
    }
    /// <summary>
    /// The one descriptor that names the declaring type and its _name field. The write, visit and
    /// both restore paths all pass this same object. It is initialized after the phase properties,
    /// and the phase constructor above does not use it.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingCreditsPhase_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase", "_name");
    /// <summary>
    /// Initializing this field calls Mark with the phase type as part of the class's static
    /// initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase));
}

internal static partial class EndingCreditsPhaseGroups
{
    /// <summary>
    /// The group sets are built once during static initialization from the phase singletons, and
    /// each is frozen so its contents are fixed afterwards. This one holds the 8 phases from
    /// SetupEscapeFromZebes through FadeOutTopAndBottomCloudEscape.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> BeforeZebesExplosion = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.SetupEscapeFromZebes,
        EndingCreditsPhase.WaitForEscapeMusic,
        EndingCreditsPhase.FadeInSideCloudEscape,
        EndingCreditsPhase.SideCloudEscape,
        EndingCreditsPhase.FadeOutSideCloudEscape,
        EndingCreditsPhase.FadeInTopAndBottomCloudEscape,
        EndingCreditsPhase.TopAndBottomCloudEscape,
        EndingCreditsPhase.FadeOutTopAndBottomCloudEscape
    }.ToFrozenSet();

    /// <summary>
    /// Concatenates the earlier set with two more phases, giving 8 plus 2, or 10, members. Static
    /// fields initialize in textual order, so BeforeZebesExplosion must stay declared above; moved
    /// below, it would still be null here and Concat would throw during type initialization.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> BeforeZebesExplosionHold =
        BeforeZebesExplosion.Concat([
            EndingCreditsPhase.FadeInZebesExplosion,
            EndingCreditsPhase.ZebesExplosionCrossfade
        ]).ToFrozenSet();

    /// <summary>
    /// Adds 4 more phases to the previous 10, giving 14: every phase declared before
    /// PlanetEscapeFast. The explosion hold, the animation and both music waits fall inside this
    /// set.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> BeforePlanetEscape =
        BeforeZebesExplosionHold.Concat([
            EndingCreditsPhase.ZebesExplosionHold,
            EndingCreditsPhase.ZebesExplosionAnimation,
            EndingCreditsPhase.WaitForPlanetEscapeMusic,
            EndingCreditsPhase.WaitForPlanetEscapeMusicQueue
        ]).ToFrozenSet();

    /// <summary>
    /// The 5 phases from PlanetEscapeFast to FadeOutToCredits. None of them is in
    /// BeforePlanetEscape.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> PlanetEscape = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PlanetEscapeFast,
        EndingCreditsPhase.PlanetEscapeSlow,
        EndingCreditsPhase.PlanetEscapeAccelerating,
        EndingCreditsPhase.OperationSuccessfulText,
        EndingCreditsPhase.FadeOutToCredits
    }.ToFrozenSet();

    /// <summary>
    /// The 11 phases from PostCreditsWaitingSamus through SeeYouNextMission. It leaves out the four
    /// earlier post-credits phases, which PostCredits adds back.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> FromWaitingSamus = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PostCreditsWaitingSamus,
        EndingCreditsPhase.PostCreditsReward,
        EndingCreditsPhase.PostCreditsCopyright,
        EndingCreditsPhase.PostCreditsGesture,
        EndingCreditsPhase.PostCreditsJump,
        EndingCreditsPhase.PostCreditsShot,
        EndingCreditsPhase.PostCreditsWhiteFlash,
        EndingCreditsPhase.PostCreditsLogo,
        EndingCreditsPhase.ItemPercentage,
        EndingCreditsPhase.ItemPercentageScrollDown,
        EndingCreditsPhase.SeeYouNextMission
    }.ToFrozenSet();

    /// <summary>
    /// Both members also lie in BeforePlanetEscape. The groups are independent filters rather than
    /// a partition, so a phase can belong to several of them.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> Whiteout = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.WaitForPlanetEscapeMusic,
        EndingCreditsPhase.WaitForPlanetEscapeMusicQueue
    }.ToFrozenSet();

    /// <summary>
    /// Membership here depends on the phase, not its position: PostCreditsBlank comes from before
    /// the waiting phases, while the other two are in FromWaitingSamus.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> HidingSprites = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PostCreditsCopyright,
        EndingCreditsPhase.PostCreditsWaitingSamus,
        EndingCreditsPhase.PostCreditsBlank
    }.ToFrozenSet();

    /// <summary>
    /// Mixes the two phases before the shooting stars (Blank and FadeIn) with Gesture and Jump from
    /// later in the post-credits run.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> HidingPostCreditsBackground = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PostCreditsBlank,
        EndingCreditsPhase.PostCreditsFadeIn,
        EndingCreditsPhase.PostCreditsGesture,
        EndingCreditsPhase.PostCreditsJump
    }.ToFrozenSet();

    /// <summary>
    /// A one-member set, so Contains on it is true for PostCreditsReward and nothing else.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> RewardReveal = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PostCreditsReward
    }.ToFrozenSet();

    /// <summary>
    /// Spans two parts of the sequence: the first two Zebes explosion phases and one post-credits
    /// phase.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> GlowingSprites = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.FadeInZebesExplosion,
        EndingCreditsPhase.ZebesExplosionCrossfade,
        EndingCreditsPhase.PostCreditsShootingStars
    }.ToFrozenSet();

    /// <summary>
    /// Holds only the first planet-escape phase; PlanetEscapeSlow and PlanetEscapeAccelerating are
    /// not included.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> StartingFlyaway = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.PlanetEscapeFast
    }.ToFrozenSet();

    /// <summary>
    /// A one-member set that matches only OperationSuccessfulText, the second-to-last phase of
    /// PlanetEscape.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> CompletionText = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.OperationSuccessfulText
    }.ToFrozenSet();

    internal static readonly FrozenSet<EndingCreditsPhase> FinalMessage = new EndingCreditsPhase[]
    {
        EndingCreditsPhase.SeeYouNextMission
    }.ToFrozenSet();

    /// <summary>
    /// 4 phases plus the 11 in FromWaitingSamus make 15, and this again depends on FromWaitingSamus
    /// being initialized above. Together with BeforePlanetEscape (14), PlanetEscape (5) and Credits
    /// (1), this covers all 35 phases with no overlap.
    /// </summary>
    internal static readonly FrozenSet<EndingCreditsPhase> PostCredits =
        new EndingCreditsPhase[]
        {
            EndingCreditsPhase.PostCreditsBlank,
            EndingCreditsPhase.PostCreditsFadeIn,
            EndingCreditsPhase.PostCreditsShootingStars,
            EndingCreditsPhase.PostCreditsWaitingBackdrop
        }.Concat(FromWaitingSamus).ToFrozenSet();

    /// <summary>
    /// Registers the group holder's name, the frozen-set-of-phases type, and a catalog of the 14
    /// sets keyed by field name in alphabetical order.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before any naming, set or catalog
        // registration happens.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups), new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups"));
        __registry.FrozenSet<global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase>();
        __registry.FrozenSet<global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase>();
        // Each getter returns the static field itself, so looking up a name yields the very
        // FrozenSet instance built above, not a copy.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups), new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BeforePlanetEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.BeforePlanetEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BeforeZebesExplosion", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.BeforeZebesExplosion),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BeforeZebesExplosionHold", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.BeforeZebesExplosionHold),
            new global::SuperMetroid.Core.StateGraphCatalogMember("CompletionText", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.CompletionText),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FinalMessage", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.FinalMessage),
            new global::SuperMetroid.Core.StateGraphCatalogMember("FromWaitingSamus", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.FromWaitingSamus),
            new global::SuperMetroid.Core.StateGraphCatalogMember("GlowingSprites", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.GlowingSprites),
            new global::SuperMetroid.Core.StateGraphCatalogMember("HidingPostCreditsBackground", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.HidingPostCreditsBackground),
            new global::SuperMetroid.Core.StateGraphCatalogMember("HidingSprites", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.HidingSprites),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PlanetEscape", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.PlanetEscape),
            new global::SuperMetroid.Core.StateGraphCatalogMember("PostCredits", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.PostCredits),
            new global::SuperMetroid.Core.StateGraphCatalogMember("RewardReveal", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.RewardReveal),
            new global::SuperMetroid.Core.StateGraphCatalogMember("StartingFlyaway", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.StartingFlyaway),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Whiteout", static () => global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.Whiteout));
    }
    /// <summary>
    /// Initializing this field calls Mark with the group type as part of this class's static
    /// initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups));
}
