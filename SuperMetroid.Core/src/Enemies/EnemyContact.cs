/*
 * Flags for how an enemy treats contact with Samus and the plasma beam; they can be combined.
 */
namespace SuperMetroid.Core.Enemies;

[Flags]
public enum EnemyContact
{
    None = 0,
    BlocksPlasmaBeam = 1 << 0,
    IgnoresSamus = 1 << 1,
    SolidToSamus = 1 << 2
}
