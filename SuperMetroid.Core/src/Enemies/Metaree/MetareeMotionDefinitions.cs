/*
 * Tuning constants for Metaree movement: activation range, dive steering, burrow lifetime and
 * speed, and a burst countdown.
 */
namespace SuperMetroid.Core.Enemies.Metaree;

[StateGraph(restorePublic: false)]
internal static partial class MetareeMotionDefinitions
{
    internal const int ActivationDistance = 0x48;
    internal const int DiveSteer = 2;
    internal const int BurrowLifetime = 0x15;
    internal const int BurstCountdown = 8;
    internal const int BurrowSpeed = 1;
}
