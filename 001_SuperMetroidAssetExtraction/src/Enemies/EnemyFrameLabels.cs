using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The frames the encounter drawings (<see cref="EncounterArtworkDrawingDefinitions"/>) name by the
/// label of their spritemap in its bank ("Bosses.MotherBrain.bank_A7_1.Normal"), and the column
/// variants of the projectile frames drawn once per column.
/// </summary>
internal static partial class EnemyFrameLabels
{
    /// <summary>
    /// The enemy frame each spritemap label draws. The repository's sources list no label's frame
    /// yet, so every label is unlisted until its entry is added, and <c>DrawFrame</c> refuses it.
    /// </summary>
    internal static IReadOnlyDictionary<string, EnemyFrameId> Frames { get; } =
        new Dictionary<string, EnemyFrameId>(StringComparer.Ordinal);

    /// <summary>The projectile frame each spritemap label draws; as empty as <see cref="Frames"/>.</summary>
    internal static IReadOnlyDictionary<string, EnemyProjectileFrameId> Projectiles { get; } =
        new Dictionary<string, EnemyProjectileFrameId>(StringComparer.Ordinal);

    /// <summary>
    /// The frame a projectile frame draws in each column it repeats over (Mother Brain's rings);
    /// as empty as <see cref="Frames"/>.
    /// </summary>
    internal static IReadOnlyDictionary<(EnemyProjectileFrameId Frame, uint Column), EnemyProjectileFrameId> Variants { get; } =
        new Dictionary<(EnemyProjectileFrameId Frame, uint Column), EnemyProjectileFrameId>();

    extension(EnemyFrameId)
    {
        /// <summary>The enemy frame the spritemap labelled <paramref name="label"/> draws.</summary>
        internal static EnemyFrameId DrawFrame(string label) =>
            Frames.TryGetValue(Core.Ensure.NotNull(label), out EnemyFrameId frame) ? frame
                : throw new NotSupportedException($"No enemy frame is listed for spritemap {label}.");
    }

    extension(EnemyProjectileFrameId)
    {
        /// <summary>The projectile frame the spritemap labelled <paramref name="label"/> draws.</summary>
        internal static EnemyProjectileFrameId Parse(string label) =>
            Projectiles.TryGetValue(Core.Ensure.NotNull(label), out EnemyProjectileFrameId frame) ? frame
                : throw new NotSupportedException($"No projectile frame is listed for spritemap {label}.");
    }

    extension(EnemyProjectileFrameId frame)
    {
        /// <summary>The frame this projectile frame draws in column <paramref name="column"/>.</summary>
        internal EnemyProjectileFrameId ToVariant(uint column) =>
            Variants.TryGetValue((frame, column), out EnemyProjectileFrameId variant) ? variant
                : throw new NotSupportedException($"No column {column} variant is listed for projectile frame {frame}.");
    }
}
