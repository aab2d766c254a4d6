using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The main-shaft descent: the wall-jump sections on both sides close and the
/// drop runs square onto the vertical gap, where the two side walk-throughs
/// open — together with the terminal blue-metal stair — find it (departures.md
/// departure 3: the main channel differs from the springball-maze one in both
/// walk-throughs and the stair).
/// </summary>
internal sealed partial record MotherBrainMainTubeDrop(
   RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears) : MotherBrainTubeDrop(Clears), IStateGraphNode
{
   /// <summary>The main shaft's reaction set.</summary>
   internal override void React<TContext>(MotherBrainTubeDropReactions<TContext> reactions, TContext context)
   {
      // The main shaft always goes to the reactions' Main handler. A null reactions throws in
      // Ensure.NotNull before any handler runs.
      Ensure.NotNull(reactions).Main(this, context);
   }

   private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(IStateGraphWriter __writer)
   {
      // The positional Clears counts as one field. It is written before this record's own fields,
      // then the base record's own fields follow. Reading back must keep this order.
      __writer.Fields(1);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop_0);
      __writer.WriteValue(Clears);
      __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(__writer);
      __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainTubeDrop(__writer);
   }

   private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(IStateGraphWriter __writer)
   {
      // This record declares no fields beyond the positional one.
      __writer.Fields(0);
   }

   private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(IStateGraphVisitor __visitor)
   {
   }

   private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(IStateGraphVisitor __visitor)
   {
      // The base record's children are visited first. This record's own visit adds nothing.
      __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainTubeDrop(__visitor);
      __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(__visitor);
   }

   void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
   {
      __StateRegister(__registry);
   }

   /// <summary>
   /// Hides the base registration so this type registers under its own name. It also registers the
   /// mutation enum and the spawn request type that Clears uses.
   /// </summary>
   internal static new void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(MotherBrainMainTubeDrop)))
      {
         return;
      }

      __registry.Node<MotherBrainMainTubeDrop>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMainTubeDrop"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(__writer), static (__reader) => new MotherBrainMainTubeDrop(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop(__visitor));
      __registry.Enum<MotherBrainRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation"), false);
      RoomObjectSpawnRequest<MotherBrainRoomMutation>.__StateRegister(__registry);
   }

   public override string ToString()
   {
      var builder = new global::System.Text.StringBuilder();
      builder.Append("MotherBrainMainTubeDrop");
      builder.Append(" { ");
      if (PrintMembers(builder))
      {
         builder.Append(' ');
      }

      builder.Append('}');
      return builder.ToString();
   }

   /// <summary>
   /// Appends the state graph fields of MotherBrainMainTubeDrop.
   /// </summary>
   protected override bool PrintMembers(global::System.Text.StringBuilder __builder)
   {
      // There are no members beyond the base record's, so printing, hashing and equality all defer
      // to it.
      return base.PrintMembers(__builder);
   }

   /// <summary>
   /// Gets the hash code for the state graph fields of MotherBrainMainTubeDrop.
   /// </summary>
   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   /// <summary>
   /// Returns whether this MotherBrainMainTubeDrop has the same state graph fields as <paramref name="other" />.
   /// </summary>
   public bool Equals(MotherBrainMainTubeDrop? other)
   {
      // The same instance short-circuits to true. Otherwise the base record's comparison decides.
      if (ReferenceEquals(this, other))
      {
         return true;
      }

      if (other is null)
      {
         return false;
      }

      return base.Equals(other);
   }

   /// <summary>
   /// Copy constructor for with-expressions. This record has nothing of its own to copy.
   /// </summary>
   private MotherBrainMainTubeDrop(MotherBrainMainTubeDrop original) : base(original)
   {
   }

   /// <summary>
   /// Deconstructs MotherBrainMainTubeDrop into its positional state graph fields.
   /// </summary>
   public void Deconstruct(out RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears)
   {
      Clears = this.Clears;
   }

   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainMainTubeDrop_0 = new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMainTubeDrop", "(Clears)");
}
