#nullable enable
using System;
namespace SuperMetroid.Core.Bosses.MotherBrain
{
    /// <summary>Represents a Rinka file entity using Rinka AI and reactions.</summary>
    internal sealed partial class RinkaEntity : SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity, SuperMetroid.Core.Enemies.IEnemyAi, SuperMetroid.Core.Enemies.IEnemyTypedAnimation, SuperMetroid.Core.Enemies.IEnemyPrivateShotReaction, global::SuperMetroid.Core.IStateGraphNode
    {
        private RinkaBehavior species;
        public RinkaEntity(RinkaBehavior species, SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant, SuperMetroid.Core.Enemies.RoomEnemyPlace place, SuperMetroid.Core.Enemies.EnemyCommonParticipation common, RinkaSpawnSettings settings, RinkaEnemyState state) : base(occupant, place, common)
        {
            this.species = species;
            this.Settings = settings;
            this.State = state;
        }
        /// <summary>Initializes a <see cref="RinkaEntity"/>.</summary>
        /// <param name="species">The Rinka species.</param>
        /// <param name="occupant">The room occupant descriptor.</param>
        /// <param name="place">The enemy place.</param>
        /// <param name="common">Shared participation settings.</param>
        /// <param name="settings">The Rinka spawn settings.</param>
        internal RinkaEntity(RinkaBehavior species, SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant, SuperMetroid.Core.Enemies.RoomEnemyPlace place, SuperMetroid.Core.Enemies.EnemyCommonParticipation common, RinkaSpawnSettings settings) : this(species, occupant, place, common, settings, species.InitializeRinka(settings, place))
        {
        }
        internal RinkaSpawnSettings Settings { get; }
        // Cache instances whose identities are directly published by this object.
        private SuperMetroid.Core.Enemies.EnemyShotReaction? _ownShot;
        private SuperMetroid.Core.Enemies.EnemyShotReaction OwnShot => _ownShot ??= RinkaBehavior.RinkaShotReaction(this);
        private SuperMetroid.Core.Enemies.EnemyBombReaction? _ownBomb;
        private SuperMetroid.Core.Enemies.EnemyBombReaction OwnBomb => _ownBomb ??= RinkaBehavior.RinkaBombReaction(this);
        private SuperMetroid.Core.Enemies.EnemyPowerBombReaction? _ownPowerBomb;
        private SuperMetroid.Core.Enemies.EnemyPowerBombReaction OwnPowerBomb => _ownPowerBomb ??= RinkaBehavior.RinkaPowerBombReaction(this);
        /// <summary>Gets Rinka's private state.</summary>
        internal RinkaEnemyState State { get; }
        /// <summary>Continues Rinka's bomb side effects after shared bomb survival.</summary>
        internal void ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyBombHitContext context)
        {
            species.ResolveRinkaCombatAfterCommon(Occupant, Settings, Ensure.NotNull(context, nameof(context)).Enemy, State);
        }
        /// <summary>Continues Rinka's Power Bomb side effects without publishing a shared kill first.</summary>
        internal void ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyPowerBombContext context)
        {
            species.ResolveRinkaCombatAfterCommon(Occupant, Settings, context.Enemy, State);
        }
        /// <summary>Continues Rinka own shot hit resolution.</summary>
        /// <param name="context">The shot-hit context.</param>
        internal void ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyShotHitContext context)
        {
            if (!Ensure.NotNull(context, nameof(context)).Froze)
            {
                species.ResolveRinkaCombatAfterCommon(Occupant, Settings, context.Enemy, State);
            }
        }
        /// <summary>Runs Rinka AI.</summary>
        /// <param name="frame">The current enemy AI frame.</param>
        public void RunMainAi(global::SuperMetroid.Core.Enemies.IEnemyAiFrame frame)
        {
            species.RunRinkaMainAi(Occupant, Settings, Place, State, frame);
        }
        public void AdvanceTypedAnimation(SuperMetroid.Core.Enemies.EnemyAnimationCueContext context)
        {
            RinkaBehavior.AdvanceRinkaTypedAnimation(Place, State);
        }
        /// <summary>Gets whether Rinka responds to touch.</summary>
        public override bool ReactsToTouch => Occupant.Definition.Touch == RinkaReactions.Touch || base.ReactsToTouch;
        /// <summary>Handles Rinka touch.</summary>
        /// <param name="context">The enemy touch context.</param>
        public override void ReactToTouch(global::SuperMetroid.Core.Enemies.EnemyTouchContext context)
        {
            if (Occupant.Definition.Touch == RinkaReactions.Touch)
            {
                species.ReactToRinkaTouch(Occupant, Settings, context, State);
            }
            else
            {
                base.ReactToTouch(context);
            }
        }
        /// <summary>Gets the shot reaction.</summary>
        /// <returns>The active shot reaction.</returns>
        public override SuperMetroid.Core.Enemies.EnemyShotReaction ShotReaction =>
            Occupant.Definition.Shot == RinkaReactions.Shot ? OwnShot : base.ShotReaction;
        /// <summary>Gets the bomb reaction.</summary>
        /// <param name="context">The bomb context.</param>
        /// <returns>The active bomb reaction.</returns>
        public override SuperMetroid.Core.Enemies.EnemyBombReaction CommonBombDamageReaction(SuperMetroid.Core.Enemies.EnemyBombContext context)
        {
            return context.SelectedShot == RinkaReactions.Shot ? OwnBomb : base.CommonBombDamageReaction(context);
        }
        /// <summary>Gets the Power Bomb reaction.</summary>
        /// <returns>The active Power Bomb reaction, if any.</returns>
        public override SuperMetroid.Core.Enemies.EnemyPowerBombReaction? PowerBombReaction =>
            LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;
        /// <summary>Checks frozen death.</summary>
        /// <returns><see langword="true"/> when this callback handled the turn; otherwise, <see langword="false"/>.</returns>
        public override bool PreemptFrozenTurn()
        {
            return species.ThawOrDieWhileFrozen(Occupant, State);
        }
        /// <summary>Determines whether this is <see cref="RinkaReactions.Shot"/>.</summary>
        public bool OwnsPrivateShotReaction(SuperMetroid.Core.Enemies.EnemyReaction reaction) => ReferenceEquals(reaction, RinkaReactions.Shot);
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(6);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_0);
            __writer.Write(species);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_1);
            __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_2);
            __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_3);
            __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_4);
            __writer.Write(Settings);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_5);
            __writer.Write(State);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_0, Settings);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_1, State);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_2, species);
        }
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(__visitor);
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity))) return;
            __registry.Node<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(__writer), static (__reader) => new global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity(__visitor), null);
            __registry.Method<Action<SuperMetroid.Core.Enemies.EnemyBombHitContext>>("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity::ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyBombHitContext)", static (object __target) => __target is global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity __typed ? __typed.ResolveCombatAfterCommon : null);
            __registry.Method<global::SuperMetroid.Core.Enemies.EnemyPowerBombStage>("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity::ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyPowerBombContext)", static (object __target) => __target is global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity __typed ? __typed.ResolveCombatAfterCommon : null);
            __registry.Method<Action<SuperMetroid.Core.Enemies.EnemyShotHitContext>>("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity::ResolveCombatAfterCommon(SuperMetroid.Core.Enemies.EnemyShotHitContext)", static (object __target) => __target is global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity __typed ? __typed.ResolveCombatAfterCommon : null);
        }
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "Settings");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "State");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "species");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(species)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(occupant)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(place)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(common)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(settings)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEntity_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity", "(state)");
    }
}
