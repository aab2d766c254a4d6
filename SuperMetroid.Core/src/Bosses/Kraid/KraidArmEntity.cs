using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidArmEntity : KraidLimbEntity, IEnemyPrivateShotReaction
{
    public KraidArmEntity(
        KraidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KraidEnemyState encounter)
        : base(species, occupant, place, common, encounter)
    {
    }

    internal static KraidArmEntity SetUp(
        KraidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KraidEnemyState encounter)
    {
        // The entity gets the encounter state returned by InitializeKraidArm, not the one passed
        // in.
        return new KraidArmEntity(
            species,
            occupant,
            place,
            common,
            species.Limbs.InitializeKraidArm(place, encounter));
    }

    internal override KraidAnimatedPartState Part => Encounter.ArmState;

    public override EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe)
    {
        return KraidCombat.FindKraidArmHitboxReaction(Place, probe);
    }

    protected override EnemyShotReaction LimbShotReaction => Species.Combat.ArmShotReaction;

    /// <summary>
    /// Always reports the bomb as handled once the arm's bomb reaction has run.
    /// </summary>
    public override bool TryReactToBomb(EnemyBombContext context)
    {
        Species.Combat.ReactToArmBomb(context);
        return true;
    }

    public override void RunMainAi(IEnemyAiFrame frame)
    {
        KraidLimbs.RunKraidArmMain(Place, Encounter, frame.Camera.Y);
    }

    /// <summary>
    /// Only occupants whose touch reaction is the very ArmTouch instance take the arm's own touch
    /// path; any other touch falls back to the base limb behaviour.
    /// </summary>
    public override bool ReactsToTouch => ReferenceEquals(Occupant.Definition.Touch, KraidReactions.ArmTouch)
        || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, KraidReactions.ArmTouch))
        {
            Species.Combat.ReactToArmTouch(context, Encounter);
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// Claims only the ArmShot reaction instance, compared by reference.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return ReferenceEquals(reaction, KraidReactions.ArmShot);
    }
}
