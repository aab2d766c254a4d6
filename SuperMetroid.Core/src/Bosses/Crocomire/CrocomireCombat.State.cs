/*
 * Writes, reads, visits and registers CrocomireCombat within the state graph. Its five fields go
 * out in a single section and come back in the same order through the private reader constructor.
 * That constructor is what sets the readonly fields and get-only properties during a restore.
 * Registration also covers the nested projectile behavior and the two static push tables, which
 * are published by name.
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
        /// <summary>
        /// Descriptors for the five serialized members, used in matching order by the writer, the
        /// reader constructor and the visitor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_0 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", "_projectiles");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_1 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", "_frameContext");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_2 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", "_collision");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_3 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", "MouthShot");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_4 = new("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", "Debris");
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CrocomireCombat));

        /// <summary>
        /// No base-type sections follow, so the full write consists of this class's own section
        /// alone.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(IStateGraphWriter __writer)
        {
            // This count has to equal the five Field/Write pairs below and the reader
            // constructor's Fields(5).
            __writer.Fields(5);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_0);
            __writer.Write(_projectiles);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_1);
            __writer.Write(_frameContext);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_2);
            __writer.Write(_collision);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_3);
            // MouthShot and Debris are written as complete behavior nodes, each carrying its own
            // constructor arguments and state.
            __writer.Write(MouthShot);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_4);
            __writer.Write(Debris);
        }

        /// <summary>
        /// Every serialized member is also reported as a child, in the order it is written.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_0, _projectiles);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_1, _frameContext);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_2, _collision);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_3, MouthShot);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_4, Debris);
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(__visitor);
        }

        /// <summary>
        /// SetsRequiredMembers tells the compiler this constructor initializes all required
        /// members.
        /// </summary>
        [SetsRequiredMembers]
        private CrocomireCombat(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Created registers the new instance with the reader before any field is read.
            __reader.Created(this);
            __reader.Fields(5);
            // Each Field call names the entry expected next, and the sequence has to stay in step
            // with the writer's order.
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_0);
            _projectiles = __reader.Read<EnemyProjectileEngine>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_1);
            _frameContext = __reader.Read<EnemyFrameContext>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_2);
            _collision = __reader.Read<EnemyCollision>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_3);
            MouthShot = __reader.Read<CrocomireCombat.CrocomireProjectileBehavior>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat_4);
            Debris = __reader.Read<CrocomireCombat.CrocomireProjectileBehavior>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early for a type already begun.
            if (!__registry.Begin(typeof(CrocomireCombat)))
            {
                return;
            }
            __registry.Node<CrocomireCombat>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", Array.Empty<Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(__writer), (__reader) => new CrocomireCombat(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Crocomire_CrocomireCombat(__visitor), null);
            // These register the dictionary types of TouchPushes and MouthPushSteps, along with
            // the enum used as a key.
            __registry.Dictionary<EnemyReaction, int>();
            __registry.Enum<SamusProjectileFamily>(new StateGraphName("SuperMetroid.Core.Progression.SamusProjectileFamily", Array.Empty<Type>()), false);
            __registry.Dictionary<SamusProjectileFamily, int>();
            // Registering the nested behavior pulls in its projectile state collections, enums and
            // motion table type.
            CrocomireProjectileBehavior.__StateRegister(__registry);
            __registry.Enum<SamusProjectileFamily>(new StateGraphName("SuperMetroid.Core.Progression.SamusProjectileFamily", Array.Empty<Type>()), false);
            __registry.Dictionary<SamusProjectileFamily, int>();
            __registry.Dictionary<EnemyReaction, int>();
            // Both static push tables are exposed by name, so their contents belong to the
            // catalog.
            __registry.Catalog(typeof(CrocomireCombat), new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireCombat", Array.Empty<Type>()), [new("MouthPushSteps", () => MouthPushSteps), new("TouchPushes", () => TouchPushes)]);
        }
    }
}
