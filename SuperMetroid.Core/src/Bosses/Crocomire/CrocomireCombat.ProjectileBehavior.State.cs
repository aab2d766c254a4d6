/*
 * Serializes, visits and registers CrocomireProjectileBehavior within the state graph. A write
 * emits the four constructor arguments first, under parenthesized field names. Next come the two
 * per-projectile state collections declared here, then the fields of each base behavior type in
 * sections of their own. Visiting walks the base children before this class's own. Registration
 * records the node's writer, reader factory and visitor, registers every type the behavior stores,
 * and publishes the static StartingMotions table through the catalog.
 */
namespace SuperMetroid.Core.Bosses.Crocomire
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using SuperMetroid.Core;
    using SuperMetroid.Core.Enemies;
    using SuperMetroid.Core.Enemies.Projectiles;
    using SuperMetroid.Core.Progression;
    using SuperMetroid.Core.Spatial;
    using SuperMetroid.Core.Rooms.LevelData;

    internal sealed partial class CrocomireCombat
    {
        internal sealed partial class CrocomireProjectileBehavior
        {
            /// <summary>
            /// Each descriptor names one serialized member by its owning type and member name; the
            /// writer and the visitor pass these so every entry is labeled.
            /// </summary>
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_0 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "Gradients");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_1 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "SpikeWallPieces");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_2 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "projectiles");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_3 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "deathsAndDrops");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_4 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "access");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_5 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "shot");
            /// <summary>
            /// These descriptors label constructor arguments. The parentheses keep their names
            /// distinct from the member descriptors of the same names above.
            /// </summary>
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_0 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "(projectiles)");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_1 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "(deathsAndDrops)");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_2 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "(access)");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_3 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", "(shot)");
            /// <summary>
            /// Calling Mark during static field initialization records this type with
            /// StateGraphCatalogInitializations.
            /// </summary>
            private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CrocomireCombat.CrocomireProjectileBehavior));

            /// <summary>
            /// This is the full write for one instance. The constructor-argument section comes
            /// first, ahead of any mutable state.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(IStateGraphWriter __writer)
            {
                // The count must match the four Field/Write pairs that follow.
                __writer.Fields(4);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_0);
                __writer.Write(projectiles);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_1);
                __writer.Write(deathsAndDrops);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_2);
                __writer.Write(access);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_3);
                __writer.Write(shot);
                // Sections run from this class outward to its bases, so reading back has to follow
                // the same sequence.
                __StateWriteOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBehavior(__writer);
            }

            /// <summary>
            /// Only the two state collections declared on this class are written here, each
            /// preceded by its descriptor and counted by Fields(2).
            /// </summary>
            private void __StateWriteOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(IStateGraphWriter __writer)
            {
                __writer.Fields(2);
                __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_0);
                __writer.Write(Gradients);
                __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_1);
                __writer.Write(SpikeWallPieces);
            }

            /// <summary>
            /// Reports the object references held by this class, including the three injected
            /// services, as children for graph traversal.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(IStateGraphVisitor __visitor)
            {
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_0, Gradients);
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_1, SpikeWallPieces);
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_2, projectiles);
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_3, deathsAndDrops);
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior_4, access);
            }

            /// <summary>
            /// Base types are visited before this class's own children.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(__visitor);
            }

            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                => __StateRegister(__registry);

            /// <summary>
            /// Registers this type and every type reachable from its fields and static tables.
            /// </summary>
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                // Begin returns false for a type already begun, which ends the walk when the type
                // is reached again through another type's registration.
                if (!__registry.Begin(typeof(CrocomireCombat.CrocomireProjectileBehavior)))
                {
                    return;
                }
                // The node entry pairs the full writer, a factory that rebuilds an instance
                // through the reader constructor with a default StateGraphRestore, and the
                // visitor.
                __registry.Node<CrocomireCombat.CrocomireProjectileBehavior>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", Array.Empty<Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(__writer), (__reader) => new CrocomireCombat.CrocomireProjectileBehavior(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_CrocomireProjectileBehavior(__visitor), null);
                // These are the per-projectile state collections behind Gradients and
                // SpikeWallPieces.
                EnemyProjectileStates<CrocomireProjectileState>.__StateRegister(__registry);
                EnemyProjectileStates<CrocomireSpikeWallPieceState>.__StateRegister(__registry);
                __registry.Enum<CrocomireProjectileSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileSegment", Array.Empty<Type>()), false);
                __registry.Enum<CrocomireProjectileMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion", Array.Empty<Type>()), false);
                // The generic base behavior is registered together with the motion enum it is
                // parameterized on.
                EnemyProjectileMotionBehavior<CrocomireProjectileMotion>.__StateRegister(__registry);
                __registry.Enum<RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind", Array.Empty<Type>()), false);
                __registry.Enum<CrocomireProjectileMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion", Array.Empty<Type>()), false);
                // This matches the type of StartingMotions, whose values are nullable motions.
                __registry.Dictionary<RoomEnemyProjectileKind, CrocomireProjectileMotion?>();
                __registry.Enum<RoomEnemyProjectileKind>(new StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind", Array.Empty<Type>()), false);
                __registry.Enum<CrocomireProjectileMotion>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion", Array.Empty<Type>()), false);
                __registry.Dictionary<RoomEnemyProjectileKind, CrocomireProjectileMotion?>();
                // StartingMotions is exposed by name through a getter, so the static table is
                // reachable from the catalog.
                __registry.Catalog(typeof(CrocomireCombat.CrocomireProjectileBehavior), new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat+CrocomireProjectileBehavior", Array.Empty<Type>()), [new("StartingMotions", () => StartingMotions)]);
            }
        }
    }
}
