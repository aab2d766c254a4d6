/*
 * Connects the Skree debris animation, several Skree and shutter static tables, and the
 * destroyable shutter to the state graph, which writes, reads back and visits object state. Each
 * __StateRegister calls registry.Begin and goes on only when it returns true. It then names its
 * type and registers the enums, arrays, maps and generic types the type uses, and static classes
 * also get a catalog of getters. Node writers put base-class data before the type's own field
 * count. The particle animation's reader constructor reads in that same order, and visitors walk
 * base state first.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skree
{
    internal sealed partial class SkreeMetareeParticleAnimation
    {
        /// <summary>
        /// Restore order for the particle animation: the base EnemyProjectileFrameAnimation data
        /// first, then this class's own section, the same order the reader constructor below
        /// consumes.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
            IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(__writer);
        }

        /// <summary>
        /// The class adds no state, so its section is an empty field count; it must still be
        /// written to keep the reader's Fields(0) in step.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
            IStateGraphWriter __writer) => __writer.Fields(0);

        /// <summary>
        /// Empty because the class has no fields of its own to walk.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
            IStateGraphVisitor __visitor)
        {
            // Base state is visited before this class's own, matching the write order.
            __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
                __visitor);
        }

        /// <summary>
        /// Reader constructor used by the registered node factory; SetsRequiredMembers lets C#
        /// accept it as setting any required members, so no object initializer is needed.
        /// </summary>
        [SetsRequiredMembers]
        private SkreeMetareeParticleAnimation(
            IStateGraphReader __reader,
            StateGraphRestore __restore) : base(__reader, __restore)
        {
            // Hands the new instance to the reader after the base constructor has read the base
            // data and before this class's own count.
            __reader.Created(this);
            // Consumes the zero count written by the own-section writer; the two must stay equal.
            __reader.Fields(0);
        }

        /// <summary>
        /// Explicit IStateGraphNode member that routes an instance's Describe to the static
        /// registration.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(
            IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing below runs, so neither this node nor the types it
            // depends on are registered from here.
            if (!__registry.Begin(typeof(SkreeMetareeParticleAnimation))) return;
            // Registers the node under its full type name with three callbacks: the writer, a
            // reader that builds an instance through the private reader constructor with a default
            // StateGraphRestore, and a visitor.
            __registry.Node(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimation"),
                (__writer, __value) =>
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
                        __writer),
                __reader => new SkreeMetareeParticleAnimation(__reader, default(StateGraphRestore)),
                (__value, __visitor) =>
                    __value.__StateVisit_SuperMetroid_Core_Enemies_Skree_SkreeMetareeParticleAnimation(
                        __visitor));
            // The segment enum and the closed base animation type are registered alongside the
            // node, so both are described with it.
            __registry.Enum<SkreeMetareeParticleSegment>(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment"),
                false);
            EnemyProjectileFrameAnimation<
                SkreeMetareeParticleSegment,
                EnemyProjectileCommonCue>.__StateRegister(__registry);
        }
    }

    internal static partial class SkreeMetareeParticleAnimations
    {
        /// <summary>
        /// Initialising this field calls Mark when the class is initialised, recording the class
        /// with StateGraphCatalogInitializations.
        /// </summary>
        private static readonly bool __StateCatalogInitialized =
            StateGraphCatalogInitializations.Mark(typeof(SkreeMetareeParticleAnimations));

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SkreeMetareeParticleAnimations))) return;
            // Static classes have no instances, so they are described by name and catalog instead
            // of as nodes.
            __registry.Name(
                typeof(SkreeMetareeParticleAnimations),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimations"));
            // This group registers each type the Segments and StartingAt tables are built from:
            // the segment and frame enums, the segments table, the animation type and the
            // segment-to-animation map.
            __registry.Enum<SkreeMetareeParticleSegment>(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment"),
                false);
            __registry.Enum<EnemyProjectileFrameId>(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"),
                false);
            UnpausedAnimationSegments<
                SkreeMetareeParticleSegment,
                EnemyProjectileFrameId,
                EnemyProjectileCommonCue>.__StateRegister(__registry);
            Animation<SkreeMetareeParticleSegment>.__StateRegister(__registry);
            __registry.Map<
                SkreeMetareeParticleSegment,
                Animation<SkreeMetareeParticleSegment>>();
            // Repeats the same group of registrations as above, one group for each catalog member.
            __registry.Enum<SkreeMetareeParticleSegment>(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment"),
                false);
            __registry.Enum<EnemyProjectileFrameId>(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"),
                false);
            UnpausedAnimationSegments<
                SkreeMetareeParticleSegment,
                EnemyProjectileFrameId,
                EnemyProjectileCommonCue>.__StateRegister(__registry);
            Animation<SkreeMetareeParticleSegment>.__StateRegister(__registry);
            __registry.Map<
                SkreeMetareeParticleSegment,
                Animation<SkreeMetareeParticleSegment>>();
            // The catalog publishes Segments and StartingAt under their names through getter
            // lambdas, so the values are read when the catalog is used, not when it is registered.
            __registry.Catalog(
                typeof(SkreeMetareeParticleAnimations),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimations"),
                new StateGraphCatalogMember(
                    "Segments",
                    () => Segments),
                new StateGraphCatalogMember(
                    "StartingAt",
                    () => StartingAt));
        }
    }

    internal static partial class SkreeMetareeParticles
    {
        /// <summary>
        /// Initialising this field calls Mark when the class is initialised, recording it with
        /// StateGraphCatalogInitializations.
        /// </summary>
        private static readonly bool __StateCatalogInitialized =
            StateGraphCatalogInitializations.Mark(typeof(SkreeMetareeParticles));

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SkreeMetareeParticles))) return;
            __registry.Name(
                typeof(SkreeMetareeParticles),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticles"));
            // Publishes the shared Behavior instance under the name "Behavior" through a getter.
            __registry.Catalog(
                typeof(SkreeMetareeParticles),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticles"),
                new StateGraphCatalogMember(
                    "Behavior",
                    () => Behavior));
        }
    }

    internal static partial class SkreeMotionDefinitions
    {
        /// <summary>
        /// SkreeMotionDefinitions holds only constants, so it is given a name but no catalog and no
        /// Mark field.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SkreeMotionDefinitions))) return;
            __registry.Name(
                typeof(SkreeMotionDefinitions),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeMotionDefinitions"));
        }
    }

    internal static partial class SkreeReactions
    {
        /// <summary>
        /// Initialising this field calls Mark when the class is initialised, recording it with
        /// StateGraphCatalogInitializations.
        /// </summary>
        private static readonly bool __StateCatalogInitialized =
            StateGraphCatalogInitializations.Mark(typeof(SkreeReactions));

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SkreeReactions))) return;
            __registry.Name(
                typeof(SkreeReactions),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeReactions"));
            // Publishes the Shot reaction under the name "Shot" through a getter.
            __registry.Catalog(
                typeof(SkreeReactions),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Skree.SkreeReactions"),
                new StateGraphCatalogMember(
                    "Shot",
                    () => Shot));
        }
    }
}

namespace SuperMetroid.Core.Enemies.Shutters
{
    internal sealed partial class DestroyableShutterEntity
    {
        /// <summary>
        /// Labels for the six constructor arguments, keyed by this type's full name and each named
        /// as its parameter in parentheses.
        /// </summary>
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_0 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(species)");
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_1 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(occupant)");
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_2 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(place)");
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_3 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(common)");
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_4 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(settings)");
        private static readonly StateGraphField
            __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_5 =
            new(
                "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity",
                "(state)");

        /// <summary>
        /// Writes the six constructor arguments in constructor order, each value taken from a
        /// VerticalShutterEntity argument accessor. After them come the own-field sections of this
        /// class, VerticalShutterEntity, ShuttersEntity and CommonParticipationEnemyEntity.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
            IStateGraphWriter __writer)
        {
            // Declares six fields; each Field label below is followed by its Write, so the six
            // pairs must match this count and stay in order.
            __writer.Fields(6);
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_0);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0());
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_1);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1());
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_2);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_2());
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_3);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_3());
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_4);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_4());
            __writer.Field(
                __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity_5);
            __writer.Write(
                __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_5());
            // Own-field sections follow, most derived class first; this class contributes an empty
            // one.
            __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
        }

        /// <summary>
        /// Empty section because the class keeps no state of its own here; the lazily built
        /// reactions are not written.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
            IStateGraphWriter __writer) => __writer.Fields(0);

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
            IStateGraphVisitor __visitor)
        {
            // All state visited for this entity comes from VerticalShutterEntity and its bases;
            // this class adds nothing.
            __StateVisit_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
                __visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(
            IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(DestroyableShutterEntity))) return;
            // The reader lambda builds the entity from the reader with a default
            // StateGraphRestore.
            __registry.Node(
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity"),
                (__writer, __value) =>
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
                        __writer),
                __reader => new DestroyableShutterEntity(__reader, default(StateGraphRestore)),
                (__value, __visitor) =>
                    __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_DestroyableShutterEntity(
                        __visitor));
        }
    }

    internal static partial class GrowingShutterDefinitions
    {
        /// <summary>
        /// Initialising this field calls Mark when the class is initialised, recording it with
        /// StateGraphCatalogInitializations.
        /// </summary>
        private static readonly bool __StateCatalogInitialized =
            StateGraphCatalogInitializations.Mark(typeof(GrowingShutterDefinitions));

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(GrowingShutterDefinitions))) return;
            __registry.Name(
                typeof(GrowingShutterDefinitions),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Shutters.GrowingShutterDefinitions"));
            // Registers the GrowingShutterSection array type twice before publishing Sections in
            // the catalog through a getter.
            __registry.Array<GrowingShutterSection>();
            __registry.Array<GrowingShutterSection>();
            __registry.Catalog(
                typeof(GrowingShutterDefinitions),
                new StateGraphName(
                    "SuperMetroid.Core.Enemies.Shutters.GrowingShutterDefinitions"),
                new StateGraphCatalogMember(
                    "Sections",
                    () => Sections));
        }
    }
}
