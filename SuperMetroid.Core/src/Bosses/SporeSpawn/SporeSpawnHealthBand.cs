/*
 * Names a health range by its lower bound; Of maps a health value to its band.
 */
using System.Linq;
namespace SuperMetroid.Core.Bosses.SporeSpawn;

public sealed partial class SporeSpawnHealthBand
{
    internal SporeSpawnHealthBand(int minimumHealth, string key)
    {
        MinimumHealth = minimumHealth;
        Key = key;
    }

    public int MinimumHealth { get; }
    public string Key { get; }

    /// <summary>
    /// Returns the first band, in highest-first order, whose minimum the health reaches: 500 fails
    /// 770 and meets 410, giving Wounded. A negative value matches none, and First throws.
    /// </summary>
    internal static SporeSpawnHealthBand Of(int health)
        => SporeSpawnHealthBandDefinitions.HighestFirst.First(band => health >= band.MinimumHealth);

    public override string ToString() => Key;
}
