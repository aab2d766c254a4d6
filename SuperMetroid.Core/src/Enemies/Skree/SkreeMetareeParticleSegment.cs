/*
 * Particle segment per enemy, Metaree or Skree; Metaree is 0.
 */
namespace SuperMetroid.Core.Enemies.Skree;

internal enum SkreeMetareeParticleSegment
{
    Metaree,
    Skree
}
