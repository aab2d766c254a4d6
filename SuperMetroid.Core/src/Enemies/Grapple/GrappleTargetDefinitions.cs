using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies.Grapple;

// Grapple-beam hit-test constants.
internal static partial class GrappleTargetDefinitions
{
    // Margin added to an enemy's radius when testing the grapple endpoint.
    internal const int BeamPointRadius = 8;
}
