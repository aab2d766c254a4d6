/*
 * Checks that the hitbox reaction check returns the same array when every touch and shot reaction
 * is in the species' allowed lists. A hitbox naming a reaction missing from its matching list
 * throws InvalidDataException.
 */
using System.IO;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Tests.Enemies;

public class EnemyHitboxReactionCheckTests
{
    private static readonly EnemyCollisionHitbox Box =
        new(-8, -8, 7, 7, EnemyReaction.OrdinaryTouch, EnemyReaction.OrdinaryShot);

    [Fact]
    public void HitboxesNamingAReactionTheSpeciesLacksAreRefused()
    {
        EnemyCollisionHitbox[] collision = [Box];
        EnemyReaction[] touches = [EnemyReaction.OrdinaryTouch];
        EnemyReaction[] shots = [EnemyReaction.OrdinaryShot];

        Assert.Same(collision, EnemyHitboxReactionCheck.Checked(collision, collision, "the test species", touches, shots));
        Assert.Throws<InvalidDataException>(() => EnemyHitboxReactionCheck.Checked(
            collision, [Box with { Shot = EnemyReaction.OfSpecies("Test.Shot") }], "the test species", touches, shots));
        // Here neither array's touch reaction is in the touch list.
        Assert.Throws<InvalidDataException>(() => EnemyHitboxReactionCheck.Checked(
            collision, [Box with { Touch = EnemyReaction.OrdinaryShot }], "the test species", [EnemyReaction.OfSpecies("Test.Touch")], shots));
    }
}
