/*
 * Wraps a step delegate and a name delegate as a gameplay phase with a fixed state and random-step
 * mode. Step forwards the input and the loaded gameplay to the step delegate, and Name calls the
 * name delegate on every read, so the text can follow gameplay. Audio is always Ordinary, and this
 * phase never waits out a display frame. For the state graph, all four constructor arguments are
 * written as argument fields, while only the two delegates are visited as children.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// An ordinary gameplay-phase value over an injected step delegate: the
/// state, random step, and display name are its identity; the delegate steps
/// only the loaded gameplay it is handed.
/// </summary>
internal sealed partial class GamePhase : IGameplayPhase, IGamePhase, IStateGraphNode
{
    private System.Action<ControllerButton, LoadedGameplay> step;
    /// <summary>
    /// Called on every read of Name; the result is not cached.
    /// </summary>
    private System.Func<string> name;

    public GamePhase(
        SuperMetroidGameState state,
        PhaseRandomStep randomStep,
        System.Action<ControllerButton, LoadedGameplay> step,
        System.Func<string> name)
    {
        this.step = step;
        this.name = name;
        State = state;
        RandomStep = randomStep;
    }

    // State graph
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GamePhase(IStateGraphWriter __writer)
    {
        // Four argument fields in constructor order: state, random step, step, then name. The
        // own-fields section written after them is empty.
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_0);
        __writer.WriteEnum(State);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_1);
        __writer.WriteEnum(RandomStep);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_2);
        __writer.Write(step);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_3);
        __writer.Write(name);
        __StateWriteOwn_SuperMetroid_Core_Frontend_GamePhase(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_GamePhase(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_GamePhase(IStateGraphVisitor __visitor)
    {
        // State and RandomStep are enum values, so only the two delegates are visited as child
        // nodes.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhase_2, step);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GamePhase_3, name);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_GamePhase(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_GamePhase(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GamePhase))) return;
        __registry.Node<SuperMetroid.Core.Frontend.GamePhase>(new StateGraphName("SuperMetroid.Core.Frontend.GamePhase"), static (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GamePhase(writer), static reader => new SuperMetroid.Core.Frontend.GamePhase(reader, default), static (value, visitor) => value.__StateVisit_SuperMetroid_Core_Frontend_GamePhase(visitor));
        __registry.Enum<SuperMetroid.Core.Progression.SuperMetroidGameState>(new StateGraphName("SuperMetroid.Core.Progression.SuperMetroidGameState"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.PhaseRandomStep>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseRandomStep"), false);
        __registry.Enum<SuperMetroid.Core.Input.ControllerButton>(new StateGraphName("SuperMetroid.Core.Input.ControllerButton"), true);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhase_0 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "State");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhase_1 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "RandomStep");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhase_2 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "step");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GamePhase_3 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "name");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_0 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "(state)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_1 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "(randomStep)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_2 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "(step)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_GamePhase_3 = new StateGraphField("SuperMetroid.Core.Frontend.GamePhase", "(name)");

    public SuperMetroidGameState State { get; }
    public PhaseRandomStep RandomStep { get; }
    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
    /// <summary>
    /// Evaluated each time it is read. GamePhases passes Gameplay.GameplayFadeInName here, so the
    /// fade-in name is computed at the moment it is asked for.
    /// </summary>
    public string Name => name();
    /// <summary>
    /// Fixed at false, unlike the game-over phase, which defers this to its menu screen.
    /// </summary>
    public bool IsWaitingOutDisplayFrame => false;

    /// <summary>
    /// Passes both arguments through unchanged; the phase keeps no state of its own between steps.
    /// </summary>
    public void Step(ControllerButton controllerInput, LoadedGameplay live)
        => step(controllerInput, live);
}
