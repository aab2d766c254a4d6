using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// How Mother Brain's body reacts to a Samus projectile contact.
/// </summary>
internal static partial class MotherBrainShotReaction
{
    /// <summary>
    /// Plain beams and missile explosions react as beams.
    /// </summary>
    private static bool ReactsAsBeam(SamusProjectileFamily family)
        => family is SamusProjectileFamily.Beam or SamusProjectileFamily.MissileExplosion;

    /// <summary>
    /// In the third phase a beam-reacting contact spends the shot's walk
    /// credit; a still-short credit empties and the contact recoils.
    /// </summary>
    public static MotherBrainShotReactionResult Resolve(
        MotherBrainForm form, SamusProjectileFamily family, MotherBrainWalkCredit walkCredit)
    {
        // A non-beam contact, or any contact outside the third phase, takes the earlier rules and
        // never recoils.
        if (!ReactsAsBeam(family) || form != MotherBrainForm.ThirdPhase)
        {
            return new(BeforeThirdPhase(family, walkCredit), HyperBeamRecoil: false);
        }

        // The third phase charges 266 per beam contact, against 256 otherwise. A credit that
        // cannot cover it is emptied rather than reduced, and the shot recoils.
        if (!walkCredit.CoversShot(266))
        {
            return new(MotherBrainWalkCredit.Empty, HyperBeamRecoil: true);
        }

        return new(walkCredit.SpendForShot(266), HyperBeamRecoil: false);
    }

    /// <summary>
    /// Every contact but the third phase's beam: missiles empty the walk
    /// credit, any other hit spends a first-hit unit of it.
    /// </summary>
    public static MotherBrainWalkCredit BeforeThirdPhase(
        SamusProjectileFamily family, MotherBrainWalkCredit walkCredit)
        => family is SamusProjectileFamily.Missile or SamusProjectileFamily.SuperMissile
            ? MotherBrainWalkCredit.Empty
            : walkCredit.SpendForShot(256);
}
