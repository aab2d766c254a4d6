/*
 * SpazerAttackTrailingPair is 0, uncharged families take 1 to 6 and charged families 7 to 12 in
 * matching order, so UnchargedWave at 2 pairs with ChargedWave at 8.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal enum ProjectileTrailFamily
{
    SpazerAttackTrailingPair,
    UnchargedDefault,
    UnchargedWave,
    UnchargedIceSpazer,
    UnchargedWaveIceSpazer,
    UnchargedIcePlasma,
    UnchargedWaveIcePlasma,
    ChargedDefault,
    ChargedWave,
    ChargedIceSpazer,
    ChargedWaveIceSpazer,
    ChargedIcePlasma,
    ChargedWaveIcePlasma
}
