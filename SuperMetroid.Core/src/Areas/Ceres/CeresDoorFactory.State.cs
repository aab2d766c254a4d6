/*
 * Lets the state-graph machinery save, rebuild and walk a CeresDoorFactory, whose only state is
 * the shared door behavior it passes to every entity it builds. Registration names the type and
 * supplies three callbacks: a writer that emits the behavior first as a constructor argument and
 * then as an own field, a reader that rebuilds through the reader-taking constructor, and a
 * visitor that reports the behavior as a child. It also registers the four creation methods by
 * full signature, so delegates bound to a factory can be restored.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
#nullable enable


namespace SuperMetroid.Core.Areas.Ceres
{
    partial class CeresDoorFactory
    {
        /// <summary>
        /// Names the _doors field under the factory's full type name; the own-field write and the
        /// visitor both use it.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory_0 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory", "_doors");
        
        /// <summary>
        /// The parenthesised label tags the value as the constructor argument rather than the
        /// stored field of the same value.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory_0 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory", "(doors)");
        /// <summary>
        /// Writes one argument field carrying _doors and then appends the own-field block, so the
        /// behavior is handed to the writer twice: as argument first, as field second.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(IStateGraphWriter __writer)
        {
            // Announces one field, matching the single Field/Write pair that follows.
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory_0);
            __writer.Write(_doors);
            __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory_0);
            __writer.Write(_doors);
        }

        /// <summary>
        /// _doors is the factory's only child node, so it is the only value the visitor is given.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory_0, _doors);
        }

        private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(__visitor);
        }
        /// <summary>
        /// Describing an instance only registers its type; nothing is read from the instance.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, registration stops here, so the node and method entries
            // are added only when Begin allows it.
            if (!__registry.Begin(typeof(CeresDoorFactory)))
            {
                return;
            }

            // Binds the name to the writer above, to a reader that builds through the constructor
            // taking the reader and a default second argument, and to the visitor.
            __registry.Node<CeresDoorFactory>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory"), (IStateGraphWriter __writer, CeresDoorFactory __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(__writer), (IStateGraphReader __reader) => new CeresDoorFactory(__reader, default), (CeresDoorFactory __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresDoorFactory(__visitor));
            // Each method entry keys a creation delegate by a signature string that spells out the
            // method's parameter types. Its lambda rebinds the delegate to a given target, or
            // yields null when the target is not a CeresDoorFactory.
            __registry.Method<EnemySpawnCreation<CeresDoorSpawnSettings>>("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory::CreateDoor(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Areas.Ceres.CeresDoorSpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)", (object __target) => __target is CeresDoorFactory __typedTarget ? new EnemySpawnCreation<CeresDoorSpawnSettings>(__typedTarget.CreateDoor) : null);
            __registry.Method<EnemySpawnCreation<EnemySpawnSettings>>("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory::CreateRidleyRoomDoor(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Enemies.EnemySpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)", (object __target) => __target is CeresDoorFactory __typedTarget ? new EnemySpawnCreation<EnemySpawnSettings>(__typedTarget.CreateRidleyRoomDoor) : null);
            __registry.Method<EnemySpawnCreation<EnemySpawnSettings>>("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory::CreateElevatorRoomWall(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Enemies.EnemySpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)", (object __target) => __target is CeresDoorFactory __typedTarget ? new EnemySpawnCreation<EnemySpawnSettings>(__typedTarget.CreateElevatorRoomWall) : null);
            __registry.Method<EnemySpawnCreation<CeresGetawayChamberWallSpawnSettings>>("SuperMetroid.Core.Areas.Ceres.CeresDoorFactory::CreateGetawayChamberWall(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Areas.Ceres.CeresGetawayChamberWallSpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)", (object __target) => __target is CeresDoorFactory __typedTarget ? new EnemySpawnCreation<CeresGetawayChamberWallSpawnSettings>(__typedTarget.CreateGetawayChamberWall) : null);

        }
    }
}
