/*
 * Bitwise tests and edits for the enemy contact, processing and presence flag enums. Each helper
 * returns a new value and leaves the receiver as it was, so callers must store the result; only
 * contact flags get a Replace.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>Tests and changes the flags of an enemy's contact, processing and presence state.</summary>
public static partial class EnemyStateFlagExtensions
{
    public static bool HasAny(this EnemyContact contact, EnemyContact flags)
    {
        // True when at least one of the given bits is set, not all of them; an empty mask is
        // always false.
        return (contact & flags) != 0;
    }

    public static EnemyContact With(this EnemyContact contact, EnemyContact flags)
    {
        return contact | flags;
    }

    public static EnemyContact Without(this EnemyContact contact, EnemyContact flags)
    {
        // Clears only the given bits; bits that were already unset stay unset.
        return contact & ~flags;
    }

    public static EnemyContact Replace(this EnemyContact contact, EnemyContact clear, EnemyContact set)
    {
        // Clearing runs before setting, so a bit in both masks ends up set: 0b011 with clear 0b010
        // and set 0b010 gives 0b001 | 0b010 = 0b011.
        return (contact & ~clear) | set;
    }

    public static bool HasAny(this EnemyProcessing processing, EnemyProcessing flags)
    {
        return (processing & flags) != 0;
    }

    public static EnemyProcessing With(this EnemyProcessing processing, EnemyProcessing flags)
    {
        return processing | flags;
    }

    public static EnemyProcessing Without(this EnemyProcessing processing, EnemyProcessing flags)
    {
        return processing & ~flags;
    }

    public static bool HasAny(this EnemyPresence presence, EnemyPresence flags)
    {
        return (presence & flags) != 0;
    }

    public static EnemyPresence With(this EnemyPresence presence, EnemyPresence flags)
    {
        return presence | flags;
    }

    public static EnemyPresence Without(this EnemyPresence presence, EnemyPresence flags)
    {
        return presence & ~flags;
    }
}
