/*
 * Holds the session, area, enemy-definition source and service bundle that enemy code uses for one
 * room, and makes that bundle saveable and restorable through the state graph. Writing emits four
 * tagged fields in a fixed order: Session, Area, Definitions, Services. The private reader
 * constructor consumes them in that same order, so the two sequences must change together.
 * Visiting reports only the three object references, because Area is an enum value. Registration
 * adds the node's writer, creator and visitor delegates together with the AreaId enum that the
 * Area field depends on.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies
{
    internal sealed partial class EnemyRoomBinding : IStateGraphNode
    {
        /// <summary>
        /// Type key handed to registry.Begin, which decides whether registration goes on.
        /// </summary>
        private static readonly Type __StateType = typeof(EnemyRoomBinding);
        /// <summary>
        /// Tags written before each value; suffixes 0 to 3 follow the write and read order, not the
        /// property declaration order.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_0 = new ("SuperMetroid.Core.Enemies.EnemyRoomBinding", nameof(Session));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_1 = new ("SuperMetroid.Core.Enemies.EnemyRoomBinding", nameof(Area));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_2 = new ("SuperMetroid.Core.Enemies.EnemyRoomBinding", nameof(Definitions));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_3 = new ("SuperMetroid.Core.Enemies.EnemyRoomBinding", nameof(Services));

        /// <summary>
        /// Session, definitions and services each pass through Ensure.NotNull before they are
        /// stored; area is an enum value and is stored as given.
        /// </summary>
        internal EnemyRoomBinding(
            EnemySession session,
            IRoomEnemyDefinitionSource definitions,
            IRoomEnemyServices services,
            AreaId area)
        {
            Area = area;
            Session = Ensure.NotNull(session, nameof(session));
            Definitions = Ensure.NotNull(definitions, nameof(definitions));
            Services = Ensure.NotNull(services, nameof(services));
        }

        internal EnemySession Session { get; }

        internal AreaId Area { get; }

        internal IRoomEnemyDefinitionSource Definitions { get; }

        internal IRoomEnemyServices Services { get; }

        /// <summary>
        /// Has no state of its own and is not serialized; each read goes through Services, so it
        /// tracks whatever Services.Random returns.
        /// </summary>
        internal IEnemyRandomNumbers Random => Services.Random;

        /// <summary>
        /// Only the own-field block is written here, because no constructor-argument block comes
        /// before it.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomBinding(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomBinding(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomBinding(IStateGraphWriter __writer)
        {
            // The count of 4 must equal the Field/Write pairs that follow and the Fields(4) the
            // reader constructor expects.
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_0);
            __writer.Write(Session);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_1);
            // Written as an enum, which is why __StateRegister also registers AreaId.
            __writer.WriteEnum(Area);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_2);
            __writer.Write(Definitions);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_3);
            __writer.Write(Services);
            return;
        }

        /// <summary>
        /// Area (tag 1) is skipped because an enum has no child node; tags 0, 2 and 3 are the
        /// object references.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomBinding(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_0, Session);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_2, Definitions);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_3, Services);
            return;
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_EnemyRoomBinding(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomBinding(__visitor);
        }

        /// <summary>
        /// Restore path. Created(this) runs before any field is read, and the reads mirror the
        /// writer: Session, Area, Definitions, Services.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private EnemyRoomBinding(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_0);
            Session = __reader.Read<EnemySession>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_1);
            Area = __reader.ReadEnum<AreaId>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_2);
            Definitions = __reader.Read<IRoomEnemyDefinitionSource>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomBinding_3);
            Services = __reader.Read<IRoomEnemyServices>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Runs only when Begin returns true. It registers the writer, creator and visitor
        /// delegates under the full type name, then registers the AreaId enum.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(__StateType))
            {
                return;
            }

            __registry.Node<EnemyRoomBinding>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyRoomBinding"), static (IStateGraphWriter __writer, EnemyRoomBinding __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomBinding(__writer);
            }, static (IStateGraphReader __reader) =>
            {
                return new EnemyRoomBinding(__reader, default);
            }, static (EnemyRoomBinding __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyRoomBinding(__visitor);
            });
            __registry.Enum<global::SuperMetroid.Core.Progression.AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"), false);
        }
    }
}
