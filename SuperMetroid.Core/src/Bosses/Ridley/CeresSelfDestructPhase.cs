/*
 * Wraps each step of the Ceres escape as a named object holding a delegate from a
 * CeresSelfDestructTurn to a bool. Run packs the escape, the frame counter and the room warning
 * into a new turn and hands it to that delegate. The delegate forwards to the matching CeresEscape
 * method and passes its result back unchanged. Shared phases bind static forwarders. The two
 * typing phases bind methods of a fresh nested Typing object that holds the typewriter state the
 * caller supplies. The rest of the class writes, visits, reads and registers phases through the
 * state-graph interfaces, and catalogues the five shared phases by name.
 */
using System;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// One named step of the escape. Each phase acts on the escape under this frame's
/// <see cref="CeresSelfDestructTurn"/>.
/// </summary>
/// <remarks>
/// <see cref="Start"/>, <see cref="WaitingForWarning"/>, <see cref="WaitingForTitle"/>,
/// <see cref="HoldingTitle"/> and <see cref="Finishing"/> are shared instances. The two
/// typing phases are created per use and carry their own typewriter state.
/// </remarks>
internal sealed partial class CeresSelfDestructPhase : IStateGraphNode
{
    /// <summary>
    /// Label returned by ToString, and the first of the two fields the phase writes out.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// The step's action. For shared phases it is one of the static Run methods below. For typing
    /// phases it is an instance method of a Typing object, so the delegate keeps that object and
    /// its typewriter alive as long as the phase.
    /// </summary>
    private readonly Func<CeresSelfDestructTurn, bool> _run;

    /// <summary>
    /// Private, so outside code gets phases only from the five shared properties and the two
    /// factory methods.
    /// </summary>
    private CeresSelfDestructPhase(string name, Func<CeresSelfDestructTurn, bool> run)
    {
        _name = name;
        _run = run;
    }

    /// <summary>Beginning the escape.</summary>
    internal static CeresSelfDestructPhase Start { get; }
        = new("Start", RunStart);

    /// <summary>Waiting for the warning.</summary>
    internal static CeresSelfDestructPhase WaitingForWarning { get; }
        = new("WaitingForWarning", RunWaitingForWarning);

    /// <summary>Waiting for the title.</summary>
    internal static CeresSelfDestructPhase WaitingForTitle { get; }
        = new("WaitingForTitle", RunWaitingForTitle);

    /// <summary>Holding the title.</summary>
    internal static CeresSelfDestructPhase HoldingTitle { get; }
        = new("HoldingTitle", RunHoldingTitle);

    /// <summary>Finishing the escape.</summary>
    internal static CeresSelfDestructPhase Finishing { get; }
        = new("Finishing", RunFinishing);

    /// <summary>Typing the Japanese subtitle.</summary>
    internal static CeresSelfDestructPhase JapaneseSubtitle(SuperMetroid.Core.Escape.EscapeTypewriterState typewriter)
        => new("JapaneseSubtitle", new Typing(typewriter).RunJapaneseSubtitle);

    /// <summary>Typing the warning.</summary>
    internal static CeresSelfDestructPhase TypingWarning(SuperMetroid.Core.Escape.EscapeTypewriterState typewriter)
        => new("TypingWarning", new Typing(typewriter).RunTypingWarning);

    /// <summary>
    /// Runs this phase for one frame and returns the phase's result.
    /// </summary>
    internal bool Run(
        CeresEscape escape,
        int ridleyFrameCounter,
        SuperMetroid.Core.Rooms.Backgrounds.RoomWarning warning)
        => _run(new CeresSelfDestructTurn(escape, ridleyFrameCounter, warning));

    /// <summary>
    /// Uses neither the frame counter nor the warning from the turn; only the escape's own state
    /// drives this step.
    /// </summary>
    private static bool RunStart(CeresSelfDestructTurn turn)
        => turn.Escape.RunStart();

    /// <summary>
    /// Like RunStart, this ignores both the counter and the warning.
    /// </summary>
    private static bool RunWaitingForWarning(CeresSelfDestructTurn turn)
        => turn.Escape.RunWaitingForWarning();

    /// <summary>
    /// Needs only the room warning, not the frame counter.
    /// </summary>
    private static bool RunWaitingForTitle(CeresSelfDestructTurn turn)
        => turn.Escape.RunWaitingForTitle(turn.Warning);

    /// <summary>
    /// Needs only the frame counter; the warning in the turn is not passed on.
    /// </summary>
    private static bool RunHoldingTitle(CeresSelfDestructTurn turn)
        => turn.Escape.RunHoldingTitle(turn.RidleyFrameCounter);

    /// <summary>
    /// Counter-only, the same inputs as RunHoldingTitle.
    /// </summary>
    private static bool RunFinishing(CeresSelfDestructTurn turn)
        => turn.Escape.RunFinishing(turn.RidleyFrameCounter);

    /// <summary>
    /// Returns the fixed label, so two typing phases built from different typewriters print the
    /// same name.
    /// </summary>
    public override string ToString() => _name;

    sealed partial class Typing : IStateGraphNode
    {
        /// <summary>
        /// The typewriter given to the factory. Both Run methods pass this field's value to the
        /// escape on every frame the phase runs.
        /// </summary>
        private SuperMetroid.Core.Escape.EscapeTypewriterState typewriter;

        public Typing(SuperMetroid.Core.Escape.EscapeTypewriterState typewriter)
        {
            this.typewriter = typewriter;
        }

        /// <summary>
        /// Forwards all three parts of the turn plus this object's typewriter.
        /// </summary>
        internal bool RunJapaneseSubtitle(CeresSelfDestructTurn turn)
            => turn.Escape.RunJapaneseSubtitle(turn.RidleyFrameCounter, typewriter, turn.Warning);

        /// <summary>
        /// Same inputs as RunJapaneseSubtitle, sent instead to the escape's warning-typing method.
        /// </summary>
        internal bool RunTypingWarning(CeresSelfDestructTurn turn)
            => turn.Escape.RunTypingWarning(turn.RidleyFrameCounter, typewriter, turn.Warning);

      /// <summary>
      /// Describing a Typing node registers its whole type through __StateRegister.
      /// </summary>
      void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
      /// <summary>
      /// Writes the constructor argument first, under the label "(typewriter)", then the own-field
      /// block. A reader therefore meets one argument field followed by an empty own block.
      /// </summary>
      private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          __writer.Fields(1);
          __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing_0);
          __writer.Write(typewriter);
          __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(__writer);
      }
      private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          // Zero own fields, because typewriter has already gone out as the constructor argument.
          __writer.Fields(0);
      }
      private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          // The visitor reports typewriter under its plain field label, while the writer uses the
          // argument label.
          __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing_0, typewriter);
      }
      private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(__visitor);
      }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // Registration continues only when Begin returns true for this type; otherwise nothing
            // below runs.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing))) return;
            // Registers the name, the writer, a factory that rebuilds a Typing from a reader, and
            // the visitor. The last argument is null here, whereas the turn's registration passes
            // a shape string.
            __registry.Node<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase+Typing"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(__writer), __StateReader => new global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing(__StateReader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing(__visitor), null);
            // Maps the method's full name to a delegate factory. A Typing target yields its bound
            // RunJapaneseSubtitle; any other target yields null.
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase+Typing::RunJapaneseSubtitle(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target is global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing __typing) ? __typing.RunJapaneseSubtitle : null);
            // Same rule for RunTypingWarning: it comes back bound only when the target is a
            // Typing.
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase+Typing::RunTypingWarning(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target is global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing __typing) ? __typing.RunTypingWarning : null);
        }
      /// <summary>
      /// Label used when the visitor reports the typewriter field.
      /// </summary>
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase+Typing", "typewriter");
      /// <summary>
      /// Label used when the typewriter is written as the constructor argument.
      /// </summary>
      private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_Typing_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase+Typing", "(typewriter)");
    }
      void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
      /// <summary>
      /// The outer phase writes no argument block, only its own fields.
      /// </summary>
      private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(__writer);
      }
      private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          // Writes two fields, _name then _run. The reader constructor reads exactly this count in
          // this order, so a change on one side needs the same change on the other.
          __writer.Fields(2);
          __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_0);
          __writer.Write(_name);
          __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_1);
          __writer.Write(_run);
      }
      private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          // Both fields are visited, including the delegate, whose target may be a Typing object.
          __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_0, _name);
          __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_1, _run);
      }
      private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(__visitor);
      }
      [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
      private CeresSelfDestructPhase(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
      {
          // Hands the new instance to the reader before any field is read, so the object is known
          // to the reader while its fields are still being filled.
          __reader.Created(this);
          __reader.Fields(2);
          __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_0);
          // Reads _name and _run in the order __StateWriteOwn wrote them.
          _name = __reader.Read<string>();
          __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_1);
          _run = __reader.Read<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>();
      }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // Same gate as in Typing: a false result from Begin skips all of the registration
            // below.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase))) return;
            __registry.Node<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(__writer), __StateReader => new global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase(__StateReader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase(__visitor), null);
            // Registers the nested Typing type along with the outer one, because typing phases
            // hold Typing objects through their delegates.
            global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase.Typing.__StateRegister(__registry);
            // Static forwarders have no target, so this factory returns RunStart only for a null
            // target and null for any other. The four entries below follow the same rule.
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase::RunStart(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target == null) ? RunStart : null);
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase::RunWaitingForWarning(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target == null) ? RunWaitingForWarning : null);
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase::RunWaitingForTitle(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target == null) ? RunWaitingForTitle : null);
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase::RunHoldingTitle(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target == null) ? RunHoldingTitle : null);
            __registry.Method<global::System.Func<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn, bool>>("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase::RunFinishing(SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn)", __target => (__target == null) ? RunFinishing : null);
            // Catalogues the five shared instances by name, each with a getter that returns the
            // property's instance. JapaneseSubtitle and TypingWarning are absent because each of
            // their calls builds a new phase.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase"), new global::SuperMetroid.Core.StateGraphCatalogMember("Finishing", () => Finishing), new global::SuperMetroid.Core.StateGraphCatalogMember("HoldingTitle", () => HoldingTitle), new global::SuperMetroid.Core.StateGraphCatalogMember("Start", () => Start), new global::SuperMetroid.Core.StateGraphCatalogMember("WaitingForTitle", () => WaitingForTitle), new global::SuperMetroid.Core.StateGraphCatalogMember("WaitingForWarning", () => WaitingForWarning));
        }
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase", "_name");
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructPhase_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase", "_run");
      /// <summary>
      /// Calls Mark for this type when the class's static fields are initialized.
      /// </summary>
      private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructPhase));
}
