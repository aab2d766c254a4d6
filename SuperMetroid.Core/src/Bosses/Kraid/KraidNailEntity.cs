/*
 * Wraps one Kraid nail projectile as a room enemy. It keeps only the nail part key and looks up
 * the live nail state in the shared encounter each time Part is read. SetUp first initializes the
 * nail through KraidProjectiles.InitializeKraidNail and hands the resulting encounter to the base
 * constructor. Main AI, typed animation and nail touch all delegate to the species' projectile and
 * limb handlers, passing that looked-up state.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidNailEntity : KraidEntity, IEnemyTypedAnimation
{
    private KraidNailPart nail;

    public KraidNailEntity(
        KraidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KraidNailPart nail,
        KraidEnemyState encounter)
        : base(species, occupant, place, common, encounter)
    {
        this.nail = nail;
    }

    internal static KraidNailEntity SetUp(
        KraidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KraidNailPart nail,
        KraidEnemyState encounter) =>
        new(species, occupant, place, common, nail, KraidProjectiles.InitializeKraidNail(place, nail, encounter));

    internal KraidNailState Part => Encounter.Nail(nail);

    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.Projectiles.RunKraidNailMain(Place, Part, frame.Level);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        Species.Limbs.AdvanceKraidPartAnimation(Part);

    public override bool ReactsToTouch =>
        Occupant.Definition.Touch == KraidReactions.NailTouch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Only a definition whose touch is NailTouch uses the nail-specific handler, and it
        // returns without running the base reaction. ReactsToTouch applies the same test, so the
        // two stay consistent.
        if (Occupant.Definition.Touch == KraidReactions.NailTouch)
        {
            Species.Projectiles.ReactToKraidNailTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }
}
