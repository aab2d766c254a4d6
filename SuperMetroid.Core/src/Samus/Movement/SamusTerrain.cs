/*
 * Base for room terrain that Samus collides with, holding the room's level data for its whole
 * life. The Meet methods turn a collision block into a met block. The level data finds the
 * standing block for it, and a derived terrain classifies that standing block through Met. When
 * the level data reports no standing block, the result is null and Met is not called. The two
 * position-based helpers differ only in how the level data fetches the block at a position.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Room terrain that Samus moves through. It looks up the standing block for
    /// a collision block and lets a derived terrain classify it.
    /// </summary>
    internal abstract partial class SamusTerrain : IStateGraphNode
    {
        /// <summary>
        /// Level must be non-null. A derived terrain passes it once, and it cannot change
        /// afterwards.
        /// </summary>
        private protected SamusTerrain(RoomLevelData level)
        {
            Level = Ensure.NotNull(level, nameof(level));
        }

        internal RoomLevelData Level { get; }

        internal MetBlock? Meet(RoomCollisionBlock block)
        {
            // Met is reached only with a standing block; a null lookup returns null at once.
            return Level.StandingBlockFor(block) is { } standing ? Met(standing) : null;
        }

        internal MetBlock? MeetAt(Position16<RoomBlocks> block) =>
            Meet(Level.GetCollisionBlock(block));

        /// <summary>
        /// Same as MeetAt, except that the block comes from GetCollisionBlockOrEdgeSolid.
        /// </summary>
        internal MetBlock? MeetAtOrEdgeSolid(Position16<RoomBlocks> block) =>
            Meet(Level.GetCollisionBlockOrEdgeSolid(block));

        /// <summary>
        /// A derived terrain decides how a standing block is met. It is declared to return a
        /// non-null MetBlock.
        /// </summary>
        private protected abstract MetBlock Met(StandingBlock standing);

        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusTerrain(__writer);
        }
        protected void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0);
            __writer.Write(Level);
        }

        /// <summary>
        /// Writes the same single Level field as the own-field writer.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0);
            __writer.Write(Level);
        }

        protected void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0, Level);
        }

        protected void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusTerrain(__visitor);
        }

        /// <summary>
        /// Used on an existing instance: Fixed is given the current Level instead of assigning a
        /// newly read one.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Movement_SamusTerrain(IStateGraphReader __reader)
        {
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0);
            __reader.Fixed(Level);
        }

        /// <summary>
        /// Restoring constructor for derived types. It registers the instance with the reader
        /// first, then reads Level.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        protected SamusTerrain(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0);
            Level = __reader.Read<RoomLevelData>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Registers only a name, and no node, for this abstract type.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusTerrain))) return;
            __registry.Name(typeof(global::SuperMetroid.Core.Samus.Movement.SamusTerrain), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusTerrain", []));
        }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusTerrain_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Movement.SamusTerrain", "Level");
    }
}
