using System;


namespace SuperMetroid.Core.Compatibility
{
#nullable enable
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]public sealed partial class LiquidWaveAndStatueDescentOrder : global::SuperMetroid.Core.IStateGraphNode
        {
            public void StopForDoorLoading() => RunsLiquidWaveAndStatueDescent = false;
            public void ResumeAfterRoomLoad() => RunsLiquidWaveAndStatueDescent = true;
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __StateWriteOwn_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder_0);
                __writer.WriteScalar<bool>(this.RunsLiquidWaveAndStatueDescent);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
            }
            private void __StateVisit_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(__visitor);
            }
            public bool RunsLiquidWaveAndStatueDescent { get; 
                private set; } = true;
            public LiquidWaveAndStatueDescentOrder()
            {
                
            }
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            private LiquidWaveAndStatueDescentOrder(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
            {
                __reader.Created(this);
                __reader.Fields(1);
                __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder_0);
                this.RunsLiquidWaveAndStatueDescent = __reader.ReadScalar<bool>();
            }
    
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

            internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(LiquidWaveAndStatueDescentOrder)))
                {
                    return;
                }
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LiquidWaveAndStatueDescentOrder", Array.Empty<Type>()), ( global::SuperMetroid.Core.IStateGraphWriter __writer, LiquidWaveAndStatueDescentOrder __value ) => 
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(__writer);
                }
                , ( global::SuperMetroid.Core.IStateGraphReader __reader ) => 
                {
                    return new LiquidWaveAndStatueDescentOrder(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                }
                , ( LiquidWaveAndStatueDescentOrder __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => 
                {
                    __value.__StateVisit_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder(__visitor);
                }
                );
            }

            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LiquidWaveAndStatueDescentOrder_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LiquidWaveAndStatueDescentOrder", "RunsLiquidWaveAndStatueDescent");
        }
}
