/*
 * Holds one face block's mutable state: its face animation playback and whether it has woken
 * toward Samus. The behavior creates it during initialisation and replaces Playback when the block
 * wakes and each time the animation steps. It sets Activated once, on waking. The state-graph
 * members write and read the two fields in the same order, and the visitor visits only Playback.
 */
#nullable disable annotations
#pragma warning disable CS0108, CS0109, CS1591, IDE0040, IDE0079
namespace SuperMetroid.Core.Enemies.FaceBlocks
{
    using System = global::System;
    using SuperMetroid.Core.Animation;
    public sealed partial class BlueBrinstarFaceBlockEnemyState : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Replaced as a whole. On wake, the behavior starts a new playback here, and on each
        /// expired animation clock it copies, advances and writes back this value.
        /// </summary>
        internal AnimationPlayback<BlueBrinstarFaceBlockSegment> Playback { get; set; }

        /// <summary>
        /// Set to true when the block wakes. The main routine then skips all of its distance and
        /// side checks for this block.
        /// </summary>
        public bool Activated { get; internal set; }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(__writer);
        }
        /// <summary>
        /// Writes Playback and then Activated. The restoring constructor reads them in the same
        /// order, and the count of two must match on both sides.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_0);
            __writer.WriteValue<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>>(Playback);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_1);
            __writer.WriteScalar(this.Activated);
        }
        /// <summary>
        /// Only Playback is visited, because Activated is a scalar.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_0, Playback);
        }
        private void __StateVisit_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(__visitor);
        }
        /// <summary>
        /// Used by the behavior's initialisation, which sets Playback immediately afterward. Until
        /// then Playback holds its default value.
        /// </summary>
        public BlueBrinstarFaceBlockEnemyState()
        {
        }
        /// <summary>
        /// Reports the instance to the reader before reading anything, then reads the two fields in
        /// the order the writer used.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private BlueBrinstarFaceBlockEnemyState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_0);
            this.Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_1);
            this.Activated = __reader.ReadScalar<bool>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
        /// <summary>
        /// Returns early when Begin returns false. Otherwise it registers the node and the segment
        /// enum and playback type that Playback needs.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState)))
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(__writer);
            }, static (__reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState(__visitor);
            }
            );
            __registry.Enum<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment"));
            global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>.__StateRegister(__registry);
        }

        /// <summary>
        /// Identifies each field by this type's full name and the member name, and the writer,
        /// reader and visitor all share these descriptors.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState", "Playback");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockEnemyState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState", "Activated");
    }
}
