using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Torizo's per-species reaction catalogue. Touch, plain-shot, and golden-shot
/// reactions defer to <see cref="SpeciesOwnReactions"/>; the stand-up sit-down
/// shot is a species reaction of its own.
/// </summary>
internal static partial class TorizoReactions {
    /// <summary>
    /// Touch reaction, deferring to <see cref="SpeciesOwnReactions.TorizoTouch"/>.
    /// </summary>
    internal static EnemyReaction Touch => SpeciesOwnReactions.TorizoTouch;

    /// <summary>
    /// Plain-shot reaction, deferring to <see cref="SpeciesOwnReactions.TorizoShot"/>.
    /// </summary>
    internal static EnemyReaction Shot => SpeciesOwnReactions.TorizoShot;

    /// <summary>
    /// Golden-shot reaction, deferring to <see cref="SpeciesOwnReactions.TorizoGoldenShot"/>.
    /// </summary>
    internal static EnemyReaction GoldenShot => SpeciesOwnReactions.TorizoGoldenShot;

    /// <summary>
    /// Shot reaction that makes the boss stand up or sit down.
    /// </summary>
    internal static EnemyReaction StandUpSitDownShot { get; } =
        EnemyReaction.OfSpecies("Torizo.StandUpSitDownShot");
}
