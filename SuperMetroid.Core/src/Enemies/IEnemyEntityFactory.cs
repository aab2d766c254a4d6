/*
 * Offers its creations to an EnemySpeciesRegistrar in a single call.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyEntityFactory
{
    void OfferCreations(EnemySpeciesRegistrar registrar);
}
