using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Positions and durations for the freestanding Mother Brain visual presentation.
/// </summary>
internal static partial class IntroMotherBrainDefinitions
{
    /// <summary>
    /// Source-defined number of normalized missile impacts that breaks the organism.
    /// </summary>
    public const int MissileHitsToExplode = 4;

    /// <summary>
    /// Impacted screen Y must be no less than this line.
    /// </summary>
    public const int MissileImpactLine = 84;

    /// <summary>
    /// Eight alternating damaged/undamaged updates.
    /// </summary>
    public const int HurtFlashUpdates = 8;

    /// <summary>
    /// Updates spent exploding before the room-state advance.
    /// </summary>
    public const int ExplodingUpdates = 128;

    public const int RoomShakePixels = 4;

    /// <summary>
    /// The Mother Brain actor, starting in its pulsing animation.
    /// </summary>
    public static CinematicActorDefinition<IntroMotherBrainAnimation> MotherBrain => new(IntroMotherBrainAnimation.Pulsing);

    /// <summary>
    /// Screen origin of the Mother Brain portrait.
    /// </summary>
    public static Offset16<ScreenPixels> MotherBrainOrigin => new(56, 111);

    public static CinematicActorDefinition<IntroMotherBrainExplosionAnimation> BigExplosionActor => new(IntroMotherBrainExplosionAnimation.Big);

    public static CinematicActorDefinition<IntroMotherBrainExplosionAnimation> SmallExplosionActor => new(
        IntroMotherBrainExplosionAnimation.Small);

    /// <summary>
    /// Signed screen offsets and start delays of the small explosions.
    /// </summary>
    internal static IntroMotherBrainExplosionPlacement SmallRight { get; } = new(new(16, 0), 1);

    /// <summary>
    /// Delays count up from 1, so the small blasts start staggered rather than together.
    /// </summary>
    internal static IntroMotherBrainExplosionPlacement SmallLowerLeft { get; } = new(new(-16, 4), 8);

    internal static IntroMotherBrainExplosionPlacement SmallUpperLeft { get; } = new(new(-16, -8), 16);

    /// <summary>Signed screen offsets and start delays of the big explosions.</summary>
    internal static IntroMotherBrainExplosionPlacement BigCentre { get; } = new(new(0, 0), 1);

    /// <summary>
    /// Big-blast delays rise by 16 from 16 to 64, adding a blast every 16 updates after the centre
    /// one.
    /// </summary>
    internal static IntroMotherBrainExplosionPlacement BigUpperRight { get; } = new(new(16, -16), 16);

    internal static IntroMotherBrainExplosionPlacement BigLowerLeft { get; } = new(new(-16, 8), 32);

    internal static IntroMotherBrainExplosionPlacement BigUpperLeft { get; } = new(new(-8, -16), 48);

    internal static IntroMotherBrainExplosionPlacement BigLowerRight { get; } = new(new(8, 8), 64);

    /// <summary>
    /// Listed in ascending start delay.
    /// </summary>
    internal static IReadOnlyList<IntroMotherBrainExplosionPlacement> SmallExplosions { get; } = [
        SmallRight, SmallLowerLeft, SmallUpperLeft,
    ];

    /// <summary>
    /// Listed in ascending start delay. The last big blast starts at 64, halfway through the 128
    /// ExplodingUpdates.
    /// </summary>
    internal static IReadOnlyList<IntroMotherBrainExplosionPlacement> BigExplosions { get; } = [
        BigCentre, BigUpperRight, BigLowerLeft, BigUpperLeft, BigLowerRight,
    ];
}
