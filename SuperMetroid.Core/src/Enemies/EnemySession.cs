/*
 * Holds the enemy state shared across rooms: audio requests, the elevator journey, the Ceres
 * escape status, a critical-energy drop flag, the text language, a pass counter and a death quota.
 * It also carries the overread, sheet and frame-display services that enemy code draws on.
 * Room-level objects such as EnemyRoomBinding and EnemyRoomStatus keep a reference to one session,
 * so changes to these values are seen by all of them. The whole session is saved as eleven tagged
 * fields. Only the six object members are visited as children, because the enum and scalar values
 * are written inline.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies
{
    public sealed partial class EnemySession : IStateGraphNode
    {
        private static readonly Type __StateType = typeof(EnemySession);
        /// <summary>
        /// The suffixes 0 to 10 set the write and read order, which is not the property declaration
        /// order; Overreads, for instance, is tag 10.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_0 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(AudioRequests));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_1 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(Elevator));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_2 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(CeresStatus));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_3 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(CriticalEnergyDropBias));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_4 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(Language));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_5 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(EnemyPassCount));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_6 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(DeathQuota));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_7 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(BossOverreads));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_8 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(Sheets));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_9 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(FrameDisplays));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemySession_10 = new ("SuperMetroid.Core.Enemies.EnemySession", nameof(Overreads));
        /// <summary>
        /// The property initializer builds a fresh journey for every instance. In the restore
        /// constructor, the initializer runs first and the value read from the save then replaces
        /// it.
        /// </summary>
        internal ElevatorJourneyState Elevator { get; } = new ElevatorJourneyState();

        /// <summary>
        /// All five service arguments pass through Ensure.NotNull. CeresStatus, Language, the flag
        /// and both counters start at their type defaults: false for the flag and 0 for the
        /// counters.
        /// </summary>
        internal EnemySession(
            GameplayAudioRequests audioRequests,
            EnemyOverreadServices overreads,
            BossAndIntroOverreadServices bossOverreads,
            IEnemySheetSource sheets,
            EnemyFrameDisplays frameDisplays)
        {
            AudioRequests = Ensure.NotNull(audioRequests, nameof(audioRequests));
            Overreads = Ensure.NotNull(overreads, nameof(overreads));
            BossOverreads = Ensure.NotNull(bossOverreads, nameof(bossOverreads));
            Sheets = Ensure.NotNull(sheets, nameof(sheets));
            FrameDisplays = Ensure.NotNull(frameDisplays, nameof(frameDisplays));
        }

        internal GameplayAudioRequests AudioRequests { get; }

        /// <summary>
        /// Public and freely settable; saved with WriteEnum, which is why CeresEscapeStatus is
        /// registered.
        /// </summary>
        public CeresEscapeStatus CeresStatus
        {
            get;
            set;
        }

        internal bool CriticalEnergyDropBias
        {
            get;
            set;
        }

        /// <summary>
        /// Also read and written through EnemyRoomStatus.Language, which forwards here.
        /// </summary>
        public TextLanguage Language
        {
            get;
            set;
        }

        /// <summary>
        /// Accepts any int; no range check is applied in this class.
        /// </summary>
        internal int EnemyPassCount
        {
            get;
            set;
        }

        /// <summary>
        /// Like EnemyPassCount, any int is stored as given.
        /// </summary>
        internal int DeathQuota
        {
            get;
            set;
        }

        internal BossAndIntroOverreadServices BossOverreads { get; }

        internal IEnemySheetSource Sheets { get; }

        internal EnemyFrameDisplays FrameDisplays { get; }

        internal EnemyOverreadServices Overreads { get; }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemySession(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_EnemySession(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemySession(IStateGraphWriter __writer)
        {
            // 11 must match the Field/Write pairs below and the reader constructor's Fields(11).
            __writer.Fields(11);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_0);
            __writer.Write(AudioRequests);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_1);
            __writer.Write(Elevator);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_2);
            // Tags 2 to 6 are enum or scalar values, written inline rather than as child nodes.
            __writer.WriteEnum(CeresStatus);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_3);
            __writer.WriteScalar(CriticalEnergyDropBias);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_4);
            __writer.WriteEnum(Language);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_5);
            __writer.WriteScalar(EnemyPassCount);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_6);
            __writer.WriteScalar(DeathQuota);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_7);
            __writer.Write(BossOverreads);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_8);
            __writer.Write(Sheets);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_9);
            __writer.Write(FrameDisplays);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_10);
            __writer.Write(Overreads);
            return;
        }

        /// <summary>
        /// Tags 0, 1, 7, 8, 9 and 10 are the object references; the five value fields are left out.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemySession(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_0, AudioRequests);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_1, Elevator);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_7, BossOverreads);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_8, Sheets);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_9, FrameDisplays);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemySession_10, Overreads);
            return;
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_EnemySession(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_EnemySession(__visitor);
        }

        /// <summary>
        /// Created(this) runs before any field is read. The reads then follow tag order 0 to 10,
        /// mirroring the writer, so adding a field means updating the count, the writer and this
        /// sequence together.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private EnemySession(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(11);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_0);
            AudioRequests = __reader.Read<GameplayAudioRequests>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_1);
            Elevator = __reader.Read<ElevatorJourneyState>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_2);
            CeresStatus = __reader.ReadEnum<CeresEscapeStatus>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_3);
            CriticalEnergyDropBias = __reader.ReadScalar<bool>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_4);
            Language = __reader.ReadEnum<TextLanguage>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_5);
            EnemyPassCount = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_6);
            DeathQuota = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_7);
            BossOverreads = __reader.Read<BossAndIntroOverreadServices>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_8);
            Sheets = __reader.Read<IEnemySheetSource>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_9);
            FrameDisplays = __reader.Read<EnemyFrameDisplays>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemySession_10);
            Overreads = __reader.Read<EnemyOverreadServices>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Only goes on when Begin returns true. It registers the node delegates, then both enums
        /// that the writer emits with WriteEnum.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(__StateType))
            {
                return;
            }

            __registry.Node<EnemySession>(new StateGraphName("SuperMetroid.Core.Enemies.EnemySession"), static (IStateGraphWriter __writer, EnemySession __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemySession(__writer);
            }, static (IStateGraphReader __reader) =>
            {
                return new EnemySession(__reader, default);
            }, static (EnemySession __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_EnemySession(__visitor);
            });
            __registry.Enum<global::SuperMetroid.Core.Enemies.CeresEscapeStatus>(new StateGraphName("SuperMetroid.Core.Enemies.CeresEscapeStatus"), false);
            __registry.Enum<global::SuperMetroid.Core.Progression.TextLanguage>(new StateGraphName("SuperMetroid.Core.Progression.TextLanguage"), false);
        }
    }
}
