/*
 * A public random source: generate, advance, read, and reseed from a SpeciesRandomReseed value.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

public interface IEnemyRandomNumbers
{
    int Generate();
    void Advance();
    int Read();
    void Reseed(SpeciesRandomReseed reseed);
}
