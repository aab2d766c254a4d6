using System;
using System.Collections.Generic;
using Ensure = SuperMetroid.Core.Ensure;

namespace SuperMetroid.Core.Compatibility
{
#nullable enable
    /// <summary>
    /// Whether an arm attached to each enemy-list place grows its final segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]public sealed partial class MagdolliteApexGrowth : global::SuperMetroid.Core.IStateGraphNode
        {
            readonly IReadOnlyList<bool> _growsByPlace;

            /// <param name="growsByPlace">One whole-arm answer for each enemy-list place, in place order.</param>
            public MagdolliteApexGrowth(IReadOnlyList<bool> growsByPlace)
            {
                Ensure.NotNull(growsByPlace);
                Ensure.BetweenInclusive(1, int.MaxValue, growsByPlace.Count, $"{nameof(growsByPlace)}.{nameof(growsByPlace.Count)}");
                _growsByPlace = growsByPlace;
            }

            /// <remarks>
            /// The frame handler runs for every arm, so a place no arm occupies never even calls here.
            /// </remarks>
            public bool GrowsFinalSegment(int place)
            {
                if ((uint)place >= (uint)_growsByPlace.Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(place), place,
                        $"An arm occupies one of {_growsByPlace.Count} enemy places.");
                }
                return _growsByPlace[place];
            }
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __StateWriteOwn_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth_0);
                __writer.Write(this._growsByPlace);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth_0, this._growsByPlace);
            }
            private void __StateVisit_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(__visitor);
            }
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            private MagdolliteApexGrowth(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
            {
                __reader.Created(this);
                __reader.Fields(1);
                __reader.Field(__StateField_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth_0);
                this._growsByPlace = __reader.Read<IReadOnlyList<bool>>();
            }
    
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

            internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(MagdolliteApexGrowth)))
                {
                    return;
                }
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.MagdolliteApexGrowth", Array.Empty<Type>()), ( global::SuperMetroid.Core.IStateGraphWriter __writer, MagdolliteApexGrowth __value ) => 
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(__writer);
                }
                , ( global::SuperMetroid.Core.IStateGraphReader __reader ) => 
                {
                    return new MagdolliteApexGrowth(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                }
                , ( MagdolliteApexGrowth __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => 
                {
                    __value.__StateVisit_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth(__visitor);
                }
                );
                __registry.Sequence<bool>();
            }

            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_MagdolliteApexGrowth_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.MagdolliteApexGrowth", "_growsByPlace");
        }
}
