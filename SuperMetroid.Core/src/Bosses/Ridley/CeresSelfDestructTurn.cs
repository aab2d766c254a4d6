/*
 * Carries one frame's inputs to a Ceres self-destruct phase as an immutable record struct of the
 * escape, the frame counter and the room warning. The state-graph members let a turn be written,
 * visited and registered. The writer emits the three values twice, first under parenthesized
 * argument labels and then under plain field labels. The visitor reports Escape and Warning but
 * not the int counter. Registration supplies a shape string naming every labelled member with its
 * type.
 */
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// One frame's turn of the escape: the escape itself, this frame's counter and the
/// room's warning. A <see cref="CeresSelfDestructPhase"/> reads it and acts under it.
/// </summary>
/// <remarks>
/// Built fresh for each call of <see cref="CeresSelfDestructPhase"/>'s run and
/// consumed at once by that phase.
/// </remarks>
internal readonly partial record struct CeresSelfDestructTurn(
    CeresEscape Escape,
    int RidleyFrameCounter,
    RoomWarning Warning) : IStateGraphNode
{
      /// <summary>
      /// The argument block comes first: three values under the parenthesized labels, in positional
      /// order. The own block then writes the same three values again.
      /// </summary>
      private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          __writer.Fields(3);
          __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_0);
          __writer.Write(Escape);
          __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_1);
          // The counter goes through WriteScalar as an int, unlike the other two values, which use
          // Write.
          __writer.WriteScalar<int>(RidleyFrameCounter);
          __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_2);
          __writer.Write(Warning);
          __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(__writer);
      }
      private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(global::SuperMetroid.Core.IStateGraphWriter __writer)
      {
          // The own block repeats all three positional properties under their plain names, so a
          // reader consumes six values in this exact order.
          __writer.Fields(3);
          __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_0);
          __writer.Write(Escape);
          __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_1);
          __writer.WriteScalar<int>(RidleyFrameCounter);
          __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_2);
          __writer.Write(Warning);
      }
      private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_0, Escape);
          // RidleyFrameCounter is skipped here, so the visitor learns only of Escape and Warning.
          __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_2, Warning);
      }
      private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
      {
          __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(__visitor);
      }
      /// <summary>
      /// Describing a turn registers the whole type through __StateRegister.
      /// </summary>
      void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // Nothing below runs unless Begin returns true for this type.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn))) return;
            // Registers the writer, a reader factory, the visitor and a shape string. The string
            // lists the three argument labels and then the three field labels, each with its type,
            // in the same order the writer uses them.
            __registry.Node<global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(__writer), __StateReader => new global::SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn(__StateReader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn(__visitor), "SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn{(Escape):&SuperMetroid.Core.Bosses.Ridley.CeresEscape;(RidleyFrameCounter):int;(Warning):&SuperMetroid.Core.Rooms.Backgrounds.RoomWarning;Escape:&SuperMetroid.Core.Bosses.Ridley.CeresEscape;RidleyFrameCounter:int;Warning:&SuperMetroid.Core.Rooms.Backgrounds.RoomWarning;}");
        }
      /// <summary>
      /// Plain field labels used by the own block and the visitor; the counter's label is written
      /// but never visited.
      /// </summary>
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "Escape");
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "RidleyFrameCounter");
      private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "Warning");
      /// <summary>
      /// Argument labels are the field names in parentheses and match the first write block.
      /// </summary>
      private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "(Escape)");
      private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "(RidleyFrameCounter)");
      private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresSelfDestructTurn_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn", "(Warning)");
}
