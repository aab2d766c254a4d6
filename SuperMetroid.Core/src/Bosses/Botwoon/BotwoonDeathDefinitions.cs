/*
 * Groups the fixed counts, offsets and random-sample shapes for the Botwoon death sequence into
 * one static class with no methods or mutable state, so callers read these values directly.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// Constants for the Botwoon death sequence: the wall-drop and explosion cadence and the
/// random sample shapes it uses.
/// </summary>
internal static partial class BotwoonDeathDefinitions
{
    internal const int PreFallWaitUpdates = 16;
    internal const int WallExplosionDuration = 192;
    internal const int WallExplosionsBegin = 64;

    /// <summary>
    /// The drop constants below form one group, and the explosion constants from LargeExplosionLeft
    /// onward form another.
    /// </summary>
    internal const int WallDropCount = 16;
    internal const int DropLeft = 64;
    internal const int DropTop = 128;
    internal static readonly RandomSampleField DropX = RandomSampleField.OneOf(128);
    internal static readonly RandomSampleField DropY = RandomSampleField.SecondOf(64);
    /// <summary>
    /// Built with FromMarkFraction from the fraction 3/4.
    /// </summary>
    internal static readonly QuadraticSpeedCurvePlace FallAcceleration = QuadraticSpeedCurvePlace.FromMarkFraction(3, 4);

    internal const int LargeExplosionLeft = 232;
    internal const int SmallExplosionLeft = 224;
    /// <summary>
    /// Large and small explosions use separate left offsets (232 and 224), X sample shapes and
    /// intervals (13 and 5).
    /// </summary>
    internal const int SmallExplosionsPerBurst = 2;
    internal static readonly RandomSampleField LargeExplosionX = RandomSampleField.OneOf(32);
    internal static readonly RandomSampleField SmallExplosionX = RandomSampleField.OneOf(64);
    internal static readonly RandomSampleField ExplosionYJitter = RandomSampleField.OneOf(32);
    internal const int ExplosionRise = 8;
    internal const int ExplosionBandDescent = 1;
    internal const int LargeExplosionInterval = 13;
    internal const int SmallExplosionInterval = 5;
}
