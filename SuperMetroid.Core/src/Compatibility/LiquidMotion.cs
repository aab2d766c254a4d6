using System;
using System.Text;
using System.Collections.Generic;


namespace SuperMetroid.Core.Compatibility
{
#nullable enable
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StateGraphGenerator", "1.0.0")]public readonly partial struct LiquidMotion : global::SuperMetroid.Core.IStateGraphNode, IEquatable<LiquidMotion>
        {
            readonly LiquidMotionStage stage;

            LiquidMotion(LiquidMotionStage stage) => this.stage = stage;
        
            public static LiquidMotion AwaitingFirstPass { get; } = new LiquidMotion(LiquidMotionStage.AwaitingFirstPass);
            public static LiquidMotion Moving { get; } = new LiquidMotion(LiquidMotionStage.Moving);
            public static LiquidMotion Stopped { get; } = new LiquidMotion(LiquidMotionStage.Stopped);
            public bool IsMoving => stage == LiquidMotionStage.Moving;
            public bool IsStopped => stage == LiquidMotionStage.Stopped;
        
            private enum LiquidMotionStage { AwaitingFirstPass, Moving, Stopped }
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LiquidMotion(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __StateWriteOwn_SuperMetroid_Core_Compatibility_LiquidMotion(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Compatibility_LiquidMotion(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LiquidMotion_0);
                __writer.WriteEnum<LiquidMotionStage>(this.stage);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Compatibility_LiquidMotion(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
            }
            private void __StateVisit_SuperMetroid_Core_Compatibility_LiquidMotion(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Compatibility_LiquidMotion(__visitor);
            }
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            private LiquidMotion(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
            {
                __reader.Fields(1);
                __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LiquidMotion_0);
                this.stage = __reader.ReadEnum<LiquidMotionStage>();
            }
    
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

            internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(LiquidMotion)))
                {
                    return;
                }
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LiquidMotion", Array.Empty<Type>()), ( global::SuperMetroid.Core.IStateGraphWriter __writer, LiquidMotion __value ) => 
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LiquidMotion(__writer);
                }
                , ( global::SuperMetroid.Core.IStateGraphReader __reader ) => 
                {
                    return new LiquidMotion(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                }
                , ( LiquidMotion __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => 
                {
                    __value.__StateVisit_SuperMetroid_Core_Compatibility_LiquidMotion(__visitor);
                }
                , "SuperMetroid.Core.Compatibility.LiquidMotion{stage:SuperMetroid.Core.Compatibility.LiquidMotion+LiquidMotionStage;}");
                __registry.Enum<LiquidMotionStage>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LiquidMotion+LiquidMotionStage", Array.Empty<Type>()), flags: false);
                __registry.Enum<LiquidMotionStage>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LiquidMotion+LiquidMotionStage", Array.Empty<Type>()), flags: false);
            }

            public override string ToString()
            {
                var builder = new global::System.Text.StringBuilder();
        
                builder.Append("LiquidMotion");
                builder.Append(" { ");
                if (PrintMembers(builder))
                {
                    builder.Append(' ');
                }
                builder.Append('}');
        
                return builder.ToString();
            }
        
            private bool PrintMembers(global::System.Text.StringBuilder builder)
            {
                builder.Append("IsMoving = ");
                builder.Append(IsMoving.ToString());
                builder.Append(", IsStopped = ");
                builder.Append(IsStopped.ToString());
                return true;
            }
        
            public static bool operator !=(LiquidMotion left, LiquidMotion right) => !(left == right);
            public static bool operator ==(LiquidMotion left, LiquidMotion right)  => left.Equals(right);
            public override int GetHashCode() => global::System.Collections.Generic.EqualityComparer<LiquidMotionStage>.Default.GetHashCode(this.stage);
            public override bool Equals(object? obj) => obj is LiquidMotion other && Equals(other);
            public bool Equals(LiquidMotion other) => global::System.Collections.Generic.EqualityComparer<LiquidMotionStage>.Default.Equals(this.stage, other.stage);

            private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LiquidMotion_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LiquidMotion", "stage");
        }
}
