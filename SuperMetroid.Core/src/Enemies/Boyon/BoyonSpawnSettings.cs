/*
 * Holds the Boyon enemy's spawn settings as an immutable record of three integers, and a static
 * table of rising speed samples. The record writes itself into a state graph: the registered
 * writer emits the constructor arguments first, then the record's own fields, then the base
 * class's fields. Visiting passes straight to the base class, because the record adds no children
 * of its own. The speed table is built once from triangular numbers and is registered together
 * with the immutable array type it uses.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Boyon
{
    internal sealed partial record BoyonSpawnSettings : EnemySpawnSettings, IStateGraphNode
    {
        /// <summary>
        /// Backing fields are set by the constructor, the init accessors or the copy constructor,
        /// and are never changed after that.
        /// </summary>
        private readonly int speedMultiplier;
        private readonly int jumpHeight;
        private readonly int triggerDistance;
        /// <summary>
        /// The field descriptors for stored members use the plain property names, while the
        /// argument descriptors below wrap the names in parentheses, so the two sets stay distinct
        /// within the same type.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_0 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"SpeedMultiplier");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_1 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"JumpHeight");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_2 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"TriggerDistance");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_0 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"(SpeedMultiplier)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_1 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"(JumpHeight)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_2 = new StateGraphField(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings", @"(TriggerDistance)");
        public BoyonSpawnSettings(int SpeedMultiplier, int JumpHeight, int TriggerDistance)
        {
            speedMultiplier = SpeedMultiplier;
            jumpHeight = JumpHeight;
            triggerDistance = TriggerDistance;
        }
        protected override Type EqualityContract
        {
            get
            {
                return typeof(BoyonSpawnSettings);
            }
        }
        public int SpeedMultiplier
        {
            get
            {
                return speedMultiplier;
            }

            init
            {
                speedMultiplier = value;
            }
        }
        public int JumpHeight
        {
            get
            {
                return jumpHeight;
            }

            init
            {
                jumpHeight = value;
            }
        }
        public int TriggerDistance
        {
            get
            {
                return triggerDistance;
            }

            init
            {
                triggerDistance = value;
            }
        }
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(IStateGraphWriter __writer)
        {
            // Writes the three values twice, first under the argument descriptors and then under
            // the stored-field descriptors, and only after that writes the base class's fields. A
            // reader that rebuilds the record from its constructor arguments therefore finds them
            // ahead of everything else.
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_0);
            __writer.WriteScalar(SpeedMultiplier);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_1);
            __writer.WriteScalar(JumpHeight);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_2);
            __writer.WriteScalar(TriggerDistance);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_0);
            __writer.WriteScalar(SpeedMultiplier);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_1);
            __writer.WriteScalar(JumpHeight);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings_2);
            __writer.WriteScalar(TriggerDistance);
        }
        /// <summary>
        /// Empty because the three members are plain integers with nothing to visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(IStateGraphVisitor __visitor)
        {
        }
        private void __StateVisit_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(__visitor);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin returning false ends the call, so registering a second time, or registering
            // again through a recursive path, adds no second node.
            if (!__registry.Begin(typeof(BoyonSpawnSettings))) return;
            // The node is given a writer, a factory that rebuilds the record from a reader, and a
            // visitor.
            __registry.Node(new @StateGraphName(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings"), (@__writer, @__value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(@__writer);
            }, @__reader => new BoyonSpawnSettings(@__reader, default(StateGraphRestore)), (@__value, @__visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Boyon_BoyonSpawnSettings(@__visitor);
            }, null);
        }
        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append(@"BoyonSpawnSettings");
            builder.Append(@" { ");
            // Here PrintMembers always returns true, so a space always comes before the closing
            // brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed something. If it printed nothing,
            // settings of 2, 3 and 4 give "BoyonSpawnSettings { SpeedMultiplier = 2, JumpHeight =
            // 3, TriggerDistance = 4 }".
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(@"SpeedMultiplier");
            builder.Append(@" = ");
            builder.Append(SpeedMultiplier.ToString());
            builder.Append(", ");
            builder.Append(@"JumpHeight");
            builder.Append(@" = ");
            builder.Append(JumpHeight.ToString());
            builder.Append(", ");
            builder.Append(@"TriggerDistance");
            builder.Append(@" = ");
            builder.Append(TriggerDistance.ToString());
            return true;
        }
        public override int GetHashCode()
        {
            // Folds the base hash and each field in turn using the multiplier -1521134295. In the
            // default unchecked context, products that overflow wrap around and do not throw.
            return ((((base.GetHashCode() * -1521134295 + EqualityComparer<int>.Default.GetHashCode(speedMultiplier)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(jumpHeight)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(triggerDistance)));
        }
        public bool Equals(BoyonSpawnSettings? other)
        {
            // Because && short-circuits, the fields of other are read only after the reference
            // check fails and base.Equals(other) succeeds.
            return (object)this == other || (base.Equals(other) && EqualityComparer<int>.Default.Equals(speedMultiplier, other.speedMultiplier) && EqualityComparer<int>.Default.Equals(jumpHeight, other.jumpHeight) && EqualityComparer<int>.Default.Equals(triggerDistance, other.triggerDistance));
        }
        /// <summary>
        /// Used by with-expressions. It copies the base state through base(original) and then
        /// copies the three fields directly.
        /// </summary>
        private BoyonSpawnSettings(BoyonSpawnSettings original) : base(original)
        {
            speedMultiplier = original.speedMultiplier;
            jumpHeight = original.jumpHeight;
            triggerDistance = original.triggerDistance;
        }
        public void Deconstruct(out int SpeedMultiplier, out int JumpHeight, out int TriggerDistance)
        {
            SpeedMultiplier = this.SpeedMultiplier;
            JumpHeight = this.JumpHeight;
            TriggerDistance = this.TriggerDistance;
        }
    }
}
namespace SuperMetroid.Core.Enemies.Boyon
{
    public static partial class BoyonSpeedDefinitions
    {
        /// <summary>
        /// Gives places 0 through 22, so the largest numerator is 22*23/2 = 253.
        /// </summary>
        private const int RisingSampleCount = 23;
        /// <summary>
        /// AsImmutableArray wraps the freshly built array without copying it, and nothing else
        /// holds that array.
        /// </summary>
        public static ImmutableArray<UnsignedSixteenSixteen> RisingSamples { get; } = ImmutableCollectionsMarshal.AsImmutableArray(Enumerable.Range(0, RisingSampleCount).Select(place =>
        {
            // The numerator is the triangular number place*(place+1)/2, and the division is exact
            // because the product of two consecutive integers is even. Place 3 gives 6 and place
            // 22 gives 253, each passed with 256. Successive numerators grow by place, so 0, 1, 3,
            // 6, 10 and so on.
            return UnsignedSixteenSixteen.FromPixelFraction((place * (place + 1)) / 2, 256);
        }).ToArray());
        /// <summary>
        /// A numerator of 255 is above the last rising sample's 253.
        /// </summary>
        public static UnsignedSixteenSixteen SaturatedSample { get; } = UnsignedSixteenSixteen.FromPixelFraction(255, 256);
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BoyonSpeedDefinitions))) return;
            __registry.Name(typeof(BoyonSpeedDefinitions), new StateGraphName(@"SuperMetroid.Core.Enemies.Boyon.BoyonSpeedDefinitions"));
            // Registers ImmutableArray<UnsignedSixteenSixteen>, the type of RisingSamples, with
            // the registry.
            __registry.ImmutableArray<UnsignedSixteenSixteen>();
        }
    }
}
