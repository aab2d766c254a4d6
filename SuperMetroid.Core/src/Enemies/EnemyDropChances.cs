using SuperMetroid.Core;
using System;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// One weighting in an enemy drop table — six weighted outcomes, out of 255 between them.
/// </summary>
public readonly partial record struct EnemyDropChances
{
    /// <summary>Creates a drop weighting</summary>
    /// <param name="smallEnergy">Weight of a small-energy pickup</param>
    /// <param name="bigEnergy">Weight of a big-energy pickup</param>
    /// <param name="missile">Weight of a missile pickup</param>
    /// <param name="nothing">Weight of dropping nothing</param>
    /// <param name="superMissile">Weight of a super-missile pickup</param>
    /// <param name="powerBomb">Weight of a power-bomb pickup</param>
    /// <exception cref="ArgumentException">The weights sum past <c>255</c></exception>
    public EnemyDropChances(int smallEnergy, int bigEnergy, int missile, int nothing, int superMissile, int powerBomb)
    {
        // Each weight is stored as given. Only their combined sum is bounded, by the check below.
        SmallEnergy = smallEnergy;
        BigEnergy = bigEnergy;
        Missile = missile;
        Nothing = nothing;
        SuperMissile = superMissile;
        PowerBomb = powerBomb;
        // Total reads the six properties, so this check must come after every assignment above.
        // Moved earlier, it would add up unset zeros and pass. A sum of exactly 255 is accepted:
        // 60, 40, 50, 80, 15 and 10 total 255, while one more on any weight makes 256 and throws.
        if (Total > 255)
        {
            throw new ArgumentException($"A drop table's chances sum to {Total}, past the {255} every chance is out of.");
        }
    }

    /// <summary>Weight of a small-energy pickup</summary>
    public int SmallEnergy { get; }

    /// <summary>Weight of a big-energy pickup</summary>
    public int BigEnergy { get; }

    /// <summary>Weight of a missile pickup</summary>
    public int Missile { get; }

    /// <summary>Weight of dropping nothing</summary>
    public int Nothing { get; }

    /// <summary>Weight of a super-missile pickup</summary>
    public int SuperMissile { get; }

    /// <summary>Weight of a power-bomb pickup</summary>
    public int PowerBomb { get; }

    /// <summary>The sum of the six weights — the denominator of an outcome's chance</summary>
    internal int Total => SmallEnergy + BigEnergy + Missile + Nothing + SuperMissile + PowerBomb;

    /// <summary>The weight of one outcome</summary>
    /// <param name="outcome">The outcome to read the weight of</param>
    /// <returns>Its weight out of <c>255</c></returns>
    internal int Of(EnemyDropRoll outcome) => outcome switch {
        EnemyDropRoll.NothingDrops => Nothing,
        EnemyDropRoll.PickupDrops { Kind: EnemyPickupKind.SmallEnergy } => SmallEnergy,
        EnemyDropRoll.PickupDrops { Kind: EnemyPickupKind.BigEnergy } => BigEnergy,
        EnemyDropRoll.PickupDrops { Kind: EnemyPickupKind.Missile } => Missile,
        EnemyDropRoll.PickupDrops { Kind: EnemyPickupKind.SuperMissile } => SuperMissile,
        EnemyDropRoll.PickupDrops { Kind: EnemyPickupKind.PowerBomb } => PowerBomb,
        _ => throw new ArgumentOutOfRangeException(nameof(outcome), outcome, "Undefined enemy drop outcome.")
    };
}
