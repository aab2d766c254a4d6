/*
 * Fixes the quake pause length, 128, that an Etecoon waits out.
 */
namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>Quake pause timing.</summary>
internal static partial class EtecoonQuakeDefinitions
{
    internal const int QuakePauseFrames = 128;
}
