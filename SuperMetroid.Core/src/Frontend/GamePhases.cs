/*
 * Builds the fixed set of phase objects that regular gameplay moves between, all sharing the one
 * session passed in. Gameplay is built first because three of the phases are GamePhase wrappers
 * whose step and name delegates are bound to it. The other phases are their own sequence or phase
 * classes and take the session directly. The properties are get-only, so the set never changes
 * after construction. When saving, all nine are written as named fields, read back in the same
 * order by the reading constructor, and each is visited as a child node.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// The phase values of regular gameplay, built once per session: the
/// gameplay delegates, loading, the fade-in, main gameplay, door transition,
/// reserve-tank refill, game-over menu, Ceres departure and ending phases.
/// The fade-in, main gameplay and reserve-tank refill phases are
/// <see cref="GamePhase"/> values over <see cref="GameplayGamePhases"/>.
/// </summary>
internal sealed partial class GamePhases : IStateGraphNode
{
    internal GamePhases(FrontendSession session)
    {
        // Rejects a null session before any phase is built around it.
        Ensure.NotNull(session);
        // Must run before the three GamePhase values below. Their delegates are method groups
        // bound to this instance, and binding them while Gameplay is still null would fail.
        Gameplay = new(session);
        LoadingGame = new
            LoadingGameSequence(session);
        // The fade-in name is bound to the Gameplay instance. The main gameplay and reserve-tank
        // refill names are members reached through the GameplayGamePhases type.
        GameplayFadeIn = new GamePhase(
            SuperMetroidGameState.GameplayFadeIn,
            PhaseRandomStep.RuntimeOwned,
            Gameplay.RunGameplayFadeIn,
            Gameplay.GameplayFadeInName);
        MainGameplay = new GamePhase(
            SuperMetroidGameState.MainGameplay,
            PhaseRandomStep.RuntimeOwned,
            Gameplay.RunMainGameplay,
            GameplayGamePhases.MainGameplayName);
        // Door transition is its own sequence class over the session, not a GamePhase wrapper, so
        // it takes none of the Gameplay delegates.
        DoorTransition = new DoorTransitionGameSequence(session);
        ReserveTankRefill = new GamePhase(
            SuperMetroidGameState.ReserveTankRefill,
            PhaseRandomStep.RuntimeOwned,
            Gameplay.RunReserveTankRefill,
            GameplayGamePhases.ReserveTankRefillName);
        // One game-over phase serves the whole object lifetime; its menu screen is created on the
        // session at its first Step.
        GameOverMenu = new GameOverMenuGamePhase(session);
        CeresDeparture = new
            CeresDepartureGameSequence(session);
        Ending = new EndingGameSequence(session);
    }

    /// <summary>
    /// The instance the three wrapped phases' step delegates, and the fade-in name delegate, are
    /// bound to; it is also saved as a field in its own right.
    /// </summary>
    internal GameplayGamePhases Gameplay { get; }
    /// <summary>
    /// Typed as IGamePhase, so callers see only the phase interface, whichever class stands behind
    /// it.
    /// </summary>
    internal IGamePhase LoadingGame { get; }
    internal IGamePhase GameplayFadeIn { get; }
    internal IGamePhase MainGameplay { get; }
    internal IGamePhase DoorTransition { get; }
    internal IGamePhase ReserveTankRefill { get; }
    internal IGamePhase GameOverMenu { get; }
    internal IGamePhase CeresDeparture { get; }
    internal IGamePhase Ending { get; }

    // State graph
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GamePhases(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_GamePhases(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_GamePhases(IStateGraphWriter __writer)
    {
        // Nine fields in declaration order, with Gameplay first. The reading constructor reads the
        // same nine names in the same order, so the two lists must change together.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_0);
        // Gameplay is written before the GamePhase wrappers that refer to it through their
        // delegates.
        __writer.Write(Gameplay);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_1);
        __writer.Write(LoadingGame);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_2);
        __writer.Write(GameplayFadeIn);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_3);
        __writer.Write(MainGameplay);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_4);
        __writer.Write(DoorTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_5);
        __writer.Write(ReserveTankRefill);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_6);
        __writer.Write(GameOverMenu);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_7);
        __writer.Write(CeresDeparture);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_8);
        __writer.Write(Ending);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_GamePhases(IStateGraphVisitor __visitor)
    {
        // All nine are visited as children, in the same order they are written.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_0, Gameplay);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_1, LoadingGame);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_2, GameplayFadeIn);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_3, MainGameplay);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_4, DoorTransition);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_5, ReserveTankRefill);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_6, GameOverMenu);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_7, CeresDeparture);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhases_8, Ending);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_GamePhases(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_GamePhases(__visitor);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_0 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "Gameplay");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_1 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "LoadingGame");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_2 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "GameplayFadeIn");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_3 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "MainGameplay");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_4 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "DoorTransition");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_5 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "ReserveTankRefill");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_6 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "GameOverMenu");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_7 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "CeresDeparture");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhases_8 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhases", "Ending");

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    GamePhases(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(9);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_0);
        // The main constructor does not run on restore. Each phase, including the GamePhase
        // wrappers and their delegates, comes back from the reader as it was saved rather than
        // being rebound.
        Gameplay = __reader.Read<SuperMetroid.Core.Frontend.GameplayGamePhases>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_1);
        // Read through the interface type, so the reader must produce whichever concrete phase was
        // written.
        LoadingGame = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_2);
        GameplayFadeIn = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_3);
        MainGameplay = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_4);
        DoorTransition = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_5);
        ReserveTankRefill = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_6);
        GameOverMenu = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_7);
        CeresDeparture = __reader.Read<IGamePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GamePhases_8);
        Ending = __reader.Read<IGamePhase>();

    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GamePhases))) return;
        // Registers how to write, rebuild and visit a GamePhases; the method returns early, before
        // this, when Begin declines the type.
        __registry.Node<SuperMetroid.Core.Frontend.GamePhases>(new StateGraphName("SuperMetroid.Core.Frontend.GamePhases"), static (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GamePhases(writer), static reader => new SuperMetroid.Core.Frontend.GamePhases(reader, default), static (value, visitor) => value.__StateVisit_SuperMetroid_Core_Frontend_GamePhases(visitor));
    }
}
