/*
 * Holds the fixed description of one ending reward as an immutable positional record of seven
 * values, and tells the state graph how to write, rebuild and walk it. Registration hands the
 * registry three delegates: a writer that runs the restore-order method, a reader that rebuilds
 * the record from an IStateGraphReader, and a visitor. The restore-order method writes the seven
 * values in constructor order under parenthesised argument names, then calls the own-field writer,
 * which writes the same seven values again under plain property names. Visiting reaches only the
 * list and jump-head parts, never the three enum values.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
namespace SuperMetroid.Core.Frontend.Ending {
  internal sealed partial record EndingRewardDefinition(
      EndingRewardDress Dress,
      SpriteSheetId Sheet,
      IReadOnlyList<EndingFade> RevealFades,
      IReadOnlyList<EndingSpriteDefinition> Idle,
      IReadOnlyList<EndingRewardActor> Gesture,
      EndingRewardJumpHead? JumpHead,
      EndingRewardActor JumpBody) : IStateGraphNode {
    /// <summary>
    /// Descriptors for the seven properties under their plain names, numbered 0 to 6 in
    /// constructor-parameter order; the own-field writer tags each value with one of these, and the
    /// visitor reuses indices 2 to 5 for the child parts.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_0 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "Dress");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_1 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "Sheet");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_2 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "RevealFades");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_3 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "Idle");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_4 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "Gesture");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_5 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "JumpHead");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_6 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "JumpBody");
    /// <summary>
    /// The same seven names wrapped in parentheses, so the argument section written for restoring
    /// can be told apart from the property section that follows it; only the restore-order writer
    /// uses them.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_0 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(Dress)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_1 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(Sheet)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_2 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(RevealFades)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_3 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(Idle)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_4 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(Gesture)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_5 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(JumpHead)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_6 = new("SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition", "(JumpBody)");
    /// <summary>
    /// Writes the argument section first, in exactly the parameter order of the record, then
    /// appends the property section; the reader delegate registered below is given this stream, so
    /// reordering or dropping a pair here changes what it receives.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(global::SuperMetroid.Core.IStateGraphWriter __writer) {
      // Announces seven entries, matching the seven Field/value pairs below; adding a record
      // parameter means raising this count and adding a pair both here and in the own-field
      // writer.
      __writer.Fields(7);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_0);
      // Dress, Sheet and JumpBody are enums and go through WriteEnum; the three lists and JumpHead
      // go through the general Write.
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardDress>(Dress);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_1);
      __writer.WriteEnum<global::SuperMetroid.Core.Assets.SpriteSheetId>(Sheet);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_2);
      __writer.Write(RevealFades);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_3);
      __writer.Write(Idle);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_4);
      __writer.Write(Gesture);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_5);
      // JumpHead is null for the Suitless entry in the shared table, so this call receives a null
      // value for that reward.
      __writer.Write(JumpHead);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_6);
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardActor>(JumpBody);
      // Runs after the argument section, so every value is written twice: once under the
      // parenthesised names and once under the plain ones.
      __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(global::SuperMetroid.Core.IStateGraphWriter __writer) {
      __writer.Fields(7);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardDress>(Dress);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_1);
      __writer.WriteEnum<global::SuperMetroid.Core.Assets.SpriteSheetId>(Sheet);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_2);
      __writer.Write(RevealFades);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_3);
      __writer.Write(Idle);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_4);
      __writer.Write(Gesture);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_5);
      __writer.Write(JumpHead);
      __writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_6);
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardActor>(JumpBody);
    }
    /// <summary>
    /// Reports only RevealFades, Idle, Gesture and JumpHead as children; the enum values Dress,
    /// Sheet and JumpBody hold no nested state and are left out.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
      __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_2, RevealFades);
      __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_3, Idle);
      __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_4, Gesture);
      __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition_5, JumpHead);
    }
    /// <summary>
    /// Called by the registered visitor delegate, and forwards straight to the own-field visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
      __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(__visitor);
    }
    /// <summary>
    /// Lets an instance describe its type by running the same static registration that direct
    /// callers use.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
      __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
      // When Begin returns false the method stops here, so nothing below is registered again for
      // this type.
      if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition))) return;
      __registry.Node<global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition>(new( "SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition" ), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition __value) => {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(__writer);
      }, (global::SuperMetroid.Core.IStateGraphReader __reader) => {
        // Rebuilds the record through a constructor that takes the reader and a defaulted second
        // argument, rather than through the positional constructor.
        return new global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition(__reader, default);
      }, (global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => {
        __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_EndingRewardDefinition(__visitor);
      });
      // Registers each enum and sequence type the seven values use, so the writer and reader can
      // handle Dress, Sheet, the fade and sprite lists, JumpBody and the Gesture list.
      __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardDress>(new( "SuperMetroid.Core.Frontend.Ending.EndingRewardDress" ), false);
      __registry.Enum<global::SuperMetroid.Core.Assets.SpriteSheetId>(new( "SuperMetroid.Core.Assets.SpriteSheetId" ), false);
      __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade>(new( "SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade" ), false);
      __registry.Sequence<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade>();
      __registry.Sequence<global::SuperMetroid.Core.Frontend.Ending.EndingSpriteDefinition>();
      __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardActor>(new( "SuperMetroid.Core.Frontend.Ending.EndingRewardActor" ), false);
      __registry.Sequence<global::SuperMetroid.Core.Frontend.Ending.EndingRewardActor>();
    }
  }
}
