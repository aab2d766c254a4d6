/*
 * Lets the state-graph machinery save, rebuild and walk a CeresDoorPoses, a record of five enemy
 * frame ids named Open through Closed. The writer emits the five frames as constructor arguments
 * and then again as own fields, each one as an EnemyFrameId enum value. The reader rebuilds the
 * record through its reader-taking constructor. The record holds no child nodes, so visiting it
 * reports nothing. Registration also declares EnemyFrameId, because every value written here is of
 * that enum type.
 */
using System;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres
{
    partial record CeresDoorPoses
    {
        /// <summary>
        /// Own-field names, one per positional property, in the record's declaration order from
        /// Open to Closed.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_0 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "Open");
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_1 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "ThreeQuartersOpen");
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_2 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "HalfOpen");
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_3 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "QuarterOpen");
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_4 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "Closed");
        
        /// <summary>
        /// The parenthesised names tag the same five values as constructor arguments, kept apart
        /// from the own-field names above.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_0 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "(Open)");
        
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_1 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "(ThreeQuartersOpen)");
        
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_2 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "(HalfOpen)");
        
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_3 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "(QuarterOpen)");
        
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_4 = new StateGraphField("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses", "(Closed)");
        /// <summary>
        /// Writes the five poses in the order of the record's positional parameters, Open,
        /// ThreeQuartersOpen, HalfOpen, QuarterOpen and Closed, then appends the own-field block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(IStateGraphWriter __writer)
        {
            // Announces five fields for the five Field/WriteEnum pairs that follow.
            __writer.Fields(5);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_0);
            __writer.WriteEnum<EnemyFrameId>(Open);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_1);
            __writer.WriteEnum<EnemyFrameId>(ThreeQuartersOpen);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_2);
            __writer.WriteEnum<EnemyFrameId>(HalfOpen);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_3);
            __writer.WriteEnum<EnemyFrameId>(QuarterOpen);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_4);
            __writer.WriteEnum<EnemyFrameId>(Closed);
            __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(__writer);
        }

        /// <summary>
        /// Repeats the same five values under the plain property names, in the same order.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(IStateGraphWriter __writer)
        {
            __writer.Fields(5);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_0);
            __writer.WriteEnum<EnemyFrameId>(Open);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_1);
            __writer.WriteEnum<EnemyFrameId>(ThreeQuartersOpen);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_2);
            __writer.WriteEnum<EnemyFrameId>(HalfOpen);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_3);
            __writer.WriteEnum<EnemyFrameId>(QuarterOpen);
            __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses_4);
            __writer.WriteEnum<EnemyFrameId>(Closed);
        }

        /// <summary>
        /// Empty because all five members are enum values, not graph nodes, so there are no
        /// children to report.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(__visitor);
        }
        /// <summary>
        /// Describing an instance only registers its type.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing further is registered, so the node and enum
            // entries are added only when Begin allows it.
            if (!__registry.Begin(typeof(CeresDoorPoses)))
            {
                return;
            }

            // The reader callback passes default as the constructor's second argument.
            __registry.Node<CeresDoorPoses>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorPoses"), (IStateGraphWriter __writer, CeresDoorPoses __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(__writer), (IStateGraphReader __reader) => new CeresDoorPoses(__reader, default), (CeresDoorPoses __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresDoorPoses(__visitor));
            // Declares EnemyFrameId because the writers above emit each pose with WriteEnum of
            // that type.
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);

        }
    }
}
