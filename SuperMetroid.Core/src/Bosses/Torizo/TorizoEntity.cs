/*
 * Base for Torizo boss enemies. It keeps a behavior object and a per-enemy state, and sends
 * animation, hitbox lookup, touch, glow and death handling to shared Torizo helpers. Subclasses
 * supply the main AI, hurt, bomb and own-shot logic. Touch and shot reactions use the Torizo
 * handling only when the occupant's definition names the matching Torizo reaction; otherwise the
 * base enemy handling applies.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Bosses.Torizo;

internal abstract partial class TorizoEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyPrivateShotReaction, ILitTorizo, IGlowingEnemy
{
    private TorizoBehavior species;

    protected TorizoEntity(
        TorizoBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        TorizoEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    protected TorizoBehavior Species => this.species;
    /// <summary>
    /// Defeat is read straight from the place's health reaching zero; no separate flag is kept.
    /// </summary>
    public bool IsDefeated => this.Place.Health == 0;
    internal TorizoEnemyState State { get; }

    public abstract void RunMainAi(IEnemyAiFrame frame);

    public abstract override bool RunHurt(RoomEnemyFrame frame);

    protected abstract EnemyShotReaction OwnShotReaction { get; }

    protected abstract EnemyReaction OwnShot { get; }

    public abstract override bool TryReactToBomb(EnemyBombContext context);

    internal void BeginDeathOnLethalShot(EnemyShotHitContext context)
    {
        // Death starts only when the hit enemy's health is exactly zero after the shot; any other
        // health leaves the state untouched.
        if (Ensure.NotNull(context, nameof(context)).Enemy.Health == 0)
            TorizoCombat.BeginTorizoDeath(context.Enemy, State);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        this.species.AdvanceTorizoTypedAnimation(this.Occupant, this.Place, State, this, context);

    public EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) =>
        TorizoCombat.FindTorizoHitboxReaction(this.Place, probe);

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// True when the definition uses the Torizo touch reaction; otherwise the base answer decides.
    /// </summary>
    public override bool ReactsToTouch => this.Occupant.Definition.Touch == TorizoReactions.Touch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (this.Occupant.Definition.Touch == TorizoReactions.Touch)
            this.species.Combat.ReactToTorizoTouch(context, State);
        else
            base.ReactToTouch(context);
    }

    /// <summary>
    /// The subclass reaction applies only when the definition's shot equals the subclass's own
    /// shot; any other shot defers to the base reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        this.Occupant.Definition.Shot != this.OwnShot
            ? base.ShotReaction
            : OwnShotReaction;

    public void ShowGlow(ColourEffectFrame frame) => TorizoBehavior.ShowBellyGlow(this.Place, State, frame);

    /// <summary>
    /// By default both Torizo shot reactions, including the stand-up/sit-down one, count as owned;
    /// subclasses may override this.
    /// </summary>
    public virtual bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        reaction == TorizoReactions.Shot || reaction == TorizoReactions.StandUpSitDownShot;
}
