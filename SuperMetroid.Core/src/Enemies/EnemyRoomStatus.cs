/*
 * Tracks per-room enemy results: how many enemies were killed, which boss is set, and how deep the
 * Firefly darkness has gone. It also exposes the session's text language without keeping a copy.
 * The kill count can only change through a setter that rejects negative values, and RecordKill and
 * the restore constructor both go through that setter. State is saved as four fields: the session
 * reference, the count, the boss and the darkness value. Only the session is visited as a child,
 * because the other three are written inline.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies
{
    internal sealed partial class EnemyRoomStatus : IStateGraphNode
    {
        private static readonly Type __StateType = typeof(EnemyRoomStatus);
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_0 = new ("SuperMetroid.Core.Enemies.EnemyRoomStatus", "_session");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_1 = new ("SuperMetroid.Core.Enemies.EnemyRoomStatus", nameof(EnemiesKilled));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_2 = new ("SuperMetroid.Core.Enemies.EnemyRoomStatus", nameof(Boss));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_3 = new ("SuperMetroid.Core.Enemies.EnemyRoomStatus", nameof(FirefleaDarkness));
        /// <summary>
        /// Shared session reference. Language reads and writes go straight to it, so a change made
        /// here is seen by every holder of the same session.
        /// </summary>
        private readonly EnemySession _session;

        internal EnemyRoomStatus(EnemySession session)
        {
            _session = Ensure.NotNull(session, nameof(session));
        }

        /// <summary>
        /// Each assignment passes through Ensure.AtLeastZero, including the ++ in RecordKill and
        /// the value restored from a save.
        /// </summary>
        public int EnemiesKilled
        {
            get;
            internal set => field = Ensure.AtLeastZero(value, nameof(value));
        }

        /// <summary>
        /// Nullable; it is left unset (null) by the public constructor.
        /// </summary>
        public AreaBoss? Boss
        {
            get;
            internal set;
        }

        public FirefleaDarkness FirefleaDarkness
        {
            get;
            internal set;
        }

        /// <summary>
        /// Goes through the checked setter. For example, a count of 2 becomes 3.
        /// </summary>
        internal void RecordKill()
        {
            EnemiesKilled++;
        }

        /// <summary>
        /// Replaces the current value with whatever its Deeper member returns; this class does not
        /// bound how deep it can go.
        /// </summary>
        internal void RecordFirefleaDeath() => FirefleaDarkness = FirefleaDarkness.Deeper;

        /// <summary>
        /// No backing field: both accessors use _session.Language.
        /// </summary>
        public TextLanguage Language
        {
            get => _session.Language;
            set => _session.Language = value;
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomStatus(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomStatus(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomStatus(IStateGraphWriter __writer)
        {
            // Four fields in fixed order. The session is a reference, the count a scalar, the boss
            // goes through Write, and the darkness goes through WriteValue.
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_0);
            __writer.Write(_session);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_1);
            __writer.WriteScalar(EnemiesKilled);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_2);
            __writer.Write(Boss);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_3);
            __writer.WriteValue(FirefleaDarkness);
            return;
        }

        /// <summary>
        /// Only tag 0 (the session) is a child; the count, boss and darkness are written inline.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomStatus(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_0, _session);
            return;
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_EnemyRoomStatus(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomStatus(__visitor);
        }

        /// <summary>
        /// Reads in the writer's order. The EnemiesKilled assignment goes through the non-negative
        /// setter, so a restored count is checked as well.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private EnemyRoomStatus(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_0);
            _session = __reader.Read<EnemySession>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_1);
            EnemiesKilled = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_2);
            Boss = __reader.Read<AreaBoss?>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomStatus_3);
            FirefleaDarkness = __reader.Read<FirefleaDarkness>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(__StateType))
            {
                return;
            }

            __registry.Node<EnemyRoomStatus>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyRoomStatus"), static (IStateGraphWriter __writer, EnemyRoomStatus __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomStatus(__writer);
            }, static (IStateGraphReader __reader) =>
            {
                return new EnemyRoomStatus(__reader, default);
            }, static (EnemyRoomStatus __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyRoomStatus(__visitor);
            });
            // Registered because the Boss field holds an AreaBoss value.
            __registry.Enum<global::SuperMetroid.Core.Progression.AreaBoss>(new StateGraphName("SuperMetroid.Core.Progression.AreaBoss"), false);
        }
    }
}
