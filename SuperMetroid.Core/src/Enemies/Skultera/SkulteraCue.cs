/*
 * Carries a single cue kind raised by the Skultera's animation, and lets the state graph save and
 * rebuild it. The write path records Kind twice: first as the constructor-argument field "(Kind)",
 * then as the Kind property through WriteOwnState. The descriptor string given at registration
 * lists both fields with their enum type.
 */
namespace SuperMetroid.Core.Enemies.Skultera;

internal readonly partial record struct SkulteraCue(SkulteraCueKind Kind)
                                        : IStateGraphNode
   {
      private static readonly StateGraphField KindStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraCue", "Kind");
      private static readonly StateGraphField KindArgumentStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraCue", "(Kind)");

      void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
         __StateRegister(__registry);

      internal static void __StateRegister(IStateGraphRegistry registry)
      {
         if (!registry.Begin(typeof(SkulteraCue)))
            return;
         registry.Node<SkulteraCue>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraCue"),
            static (writer, value) => value.WriteStateRestoreOrder(writer),
            static reader => new SkulteraCue(reader, default(StateGraphRestore)),
            static (value, visitor) => value.VisitState(visitor),
            """SuperMetroid.Core.Enemies.Skultera.SkulteraCue{(Kind):SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind;Kind:SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind;}""");
         registry.Enum<SkulteraCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind"), false);
      }

      private void WriteStateRestoreOrder(IStateGraphWriter writer)
      {
         // Each group of fields is preceded by its own Fields(1) count, one for the argument and
         // one for the property.
         writer.Fields(1);
         writer.Field(KindArgumentStateField);
         writer.WriteEnum(Kind);
         WriteOwnState(writer);
      }

      private void WriteOwnState(IStateGraphWriter writer)
      {
         writer.Fields(1);
         writer.Field(KindStateField);
         writer.WriteEnum(Kind);
      }

      /// <summary>
      /// Kind is an enum value, so there are no child nodes to report.
      /// </summary>
      private void VisitState(IStateGraphVisitor visitor)
      {
      }
   }
