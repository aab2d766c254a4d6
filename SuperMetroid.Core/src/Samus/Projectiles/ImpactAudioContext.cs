/*
 * Public enum of two impact audio contexts, where Gameplay is 0 and the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ImpactAudioContext
{
    Gameplay,
    Cinematic
}
