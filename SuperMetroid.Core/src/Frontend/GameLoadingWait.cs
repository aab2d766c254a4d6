/*
 * Holds an update countdown and the completion kind that belongs to it. Begin arms both together,
 * and CountWait steps the countdown once per call and reports the step on which it ends. Resumes
 * reports whether that countdown is still running. Both values are also written to and read back
 * from the state graph in a fixed order, so a wait can be saved partway through and restored.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// The suspended wait behind the loading bridges between a settled screen
/// and runtime rebuild: it counts its entered update budget, then runs the
/// completion its origin captured.
/// </summary>
internal sealed partial class GameLoadingWait : IStateGraphNode
{
    /// <summary>
    /// The work the wait's updates count toward, and thus what ends it.
    /// </summary>
    internal GameLoadingCompletion Completion { get; private set; }

    /// <summary>
    /// Starts ended, so a fresh instance reports Resumes as false until Begin is called.
    /// </summary>
    internal UpdateCountdown Wait { get; private set; } = UpdateCountdown.Ended();

    /// <summary>
    /// False on a fresh instance because Wait starts ended; true only while a countdown armed by
    /// Begin is still running.
    /// </summary>
    internal bool Resumes => Wait.IsRunning;

    public GameLoadingWait()
    {
    }

    /// <summary>
    /// Replaces any wait in progress. The countdown and completion are set together, so the
    /// completion read at the end always matches the count that was armed. For example,
    /// GameLoadingDefinitions.OrdinaryLoadWaits arms 60 + 7 = 67 updates.
    /// </summary>
    internal void Begin(int waits, GameLoadingCompletion completion)
    {
        Wait = UpdateCountdown.Lasting(waits);
        Completion = completion;
    }

    /// <summary>
    /// Advances the countdown by one update and returns StepEnds' result; once it reports the end,
    /// Completion names the work that follows.
    /// </summary>
    internal bool CountWait() => Wait.StepEnds();

    // State graph
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GameLoadingWait))) return;
        __registry.Node<SuperMetroid.Core.Frontend.GameLoadingWait>(new StateGraphName("SuperMetroid.Core.Frontend.GameLoadingWait"), static (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GameLoadingWait(writer), static reader => new SuperMetroid.Core.Frontend.GameLoadingWait(reader, default), static (value, visitor) => value.__StateVisit_SuperMetroid_Core_Frontend_GameLoadingWait(visitor));
        __registry.Enum<SuperMetroid.Core.Frontend.GameLoadingCompletion>(new StateGraphName("SuperMetroid.Core.Frontend.GameLoadingCompletion"), false);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GameLoadingWait(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_GameLoadingWait(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_GameLoadingWait(IStateGraphWriter __writer)
    {
        // Exactly two fields, Wait then Completion. The reading constructor expects the same
        // count, names and order, so a new field must be added to both.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GameLoadingWait_0);
        __writer.Write(Wait);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_GameLoadingWait_1);
        __writer.WriteEnum(Completion);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_GameLoadingWait(IStateGraphVisitor __visitor)
    {
        // Only Wait is visited as a child; Completion is an enum value that is written but is not
        // a graph node.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GameLoadingWait_0, Wait);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_GameLoadingWait(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_GameLoadingWait(__visitor);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GameLoadingWait_0 = new StateGraphField("SuperMetroid.Core.Frontend.GameLoadingWait", "Wait");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GameLoadingWait_1 = new StateGraphField("SuperMetroid.Core.Frontend.GameLoadingWait", "Completion");

    [SetsRequiredMembers]
    GameLoadingWait(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields are read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GameLoadingWait_0);
        Wait = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_GameLoadingWait_1);
        Completion = __reader.ReadEnum<SuperMetroid.Core.Frontend.GameLoadingCompletion>();

    }
}
