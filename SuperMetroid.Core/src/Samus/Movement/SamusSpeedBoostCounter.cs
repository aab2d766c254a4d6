/*
 * Holds Samus's speed boost build-up as an immutable pair of stage and countdown, and every public
 * construction checks their ranges. CountDownOneRun hands the current values to a restart rule,
 * rebuilds a validated counter from the result and reports whether the countdown reached zero.
 * AdvanceStage and WithCountdown each change one part and keep the other. The default value, stage
 * 0 with countdown 0, means not building. The state-graph members write Stage and then Countdown,
 * and read them back in that same order.
 */
using System;
using SuperMetroid.Core;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Speed boost build-up: a stage from 0 to <see cref="FullStage" /> and a
    /// countdown from 0 to 255 within that stage.
    /// </summary>
    public readonly partial record struct SamusSpeedBoostCounter : IStateGraphNode, IEquatable<SamusSpeedBoostCounter>
    {
        /// <summary>
        /// This is the highest stage. Calling AdvanceStage from here throws, because the
        /// constructor rejects 5.
        /// </summary>
        internal const int FullStage = 4;

        /// <summary>
        /// Equals FullStage + 1, which is the count of stages 0 through 4.
        /// </summary>
        public const int AuthoredStages = 5;

        private readonly int _stage;

        private readonly int _countdown;

        /// <summary>
        /// Restores the counter from a state graph, reading the two fields in the order the writer
        /// emits them. The values are assigned directly, without the range checks of the public
        /// constructor.
        /// </summary>
        [SetsRequiredMembers]
        private SamusSpeedBoostCounter(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_0);
            _stage = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_1);
            _countdown = __reader.ReadScalar<int>();
        }

        /// <summary>
        /// Rejects a stage outside 0..4 and a countdown outside 0..255, with both bounds inclusive.
        /// </summary>
        public SamusSpeedBoostCounter(int stage, int countdown)
        {
            _stage = Ensure.BetweenInclusive(0, FullStage, stage,
                nameof(stage));
            _countdown = Ensure.BetweenInclusive(0, byte.MaxValue, countdown, nameof(countdown));
        }

        public static SamusSpeedBoostCounter AtFullStage => new(FullStage, 0);

        /// <summary>
        /// Equal to default, which is stage 0 with countdown 0.
        /// </summary>
        public static SamusSpeedBoostCounter NotBuilding => default;

        /// <summary>
        /// Record equality compares both fields, so (0, 5) counts as building and only (0, 0) does
        /// not.
        /// </summary>
        public bool IsBuilding => this != NotBuilding;

        public int Stage => _stage;

        internal int Countdown => _countdown;

        public bool IsAtFullStage => Stage == FullStage;

        /// <summary>
        /// The restart rule computes the next stage and countdown, and results out of range throw
        /// in the constructor. The flag is true exactly when the new countdown is 0; for example, a
        /// result of (2, 0) reports true and (3, 7) reports false.
        /// </summary>
        public SpeedBoostCountdown CountDownOneRun(BoostRestartAfterEcho restart)
        {
            Ensure.NotNull(restart, nameof(restart));
            BoostRunCountdown countdown = restart.CountDownOneRun(Stage, Countdown);
            var stepped = new SamusSpeedBoostCounter(countdown.Stage, countdown.Countdown);
            return new SpeedBoostCountdown(stepped, stepped.Countdown == 0);
        }

        /// <summary>
        /// Keeps the countdown, and throws when called at FullStage.
        /// </summary>
        public SamusSpeedBoostCounter AdvanceStage()
        {
            return new SamusSpeedBoostCounter(Stage + 1, Countdown);
        }

        /// <summary>
        /// Keeps the stage, and the new countdown must be in 0..255.
        /// </summary>
        public SamusSpeedBoostCounter WithCountdown(int countdown)
        {
            return new SamusSpeedBoostCounter(Stage, countdown);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(
            IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(
            IStateGraphWriter __writer)
        {
            // Declares two fields, then writes Stage before Countdown; the restoring constructor
            // reads them in this order.
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_0);
            __writer.WriteScalar<int>(Stage);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_1);
            __writer.WriteScalar<int>(Countdown);
        }

        /// <summary>
        /// Left empty because both fields are plain integers with no child nodes to visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(
            IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Registers a node with its writer, a reader that calls the restoring constructor, a
        /// visitor and a shape string that names both int fields. It stops early when Begin returns
        /// false.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter))) return;
            __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter", []), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(__writer);
            }, (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (global::SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter(__visitor);
            }, "SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter{Stage:int;Countdown:int;}");
        }

        /// <summary>
        /// These field descriptors tag Stage and Countdown, and both the writer and the reader use
        /// them.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter", "Stage");

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedBoostCounter_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter", "Countdown");
    }
}
