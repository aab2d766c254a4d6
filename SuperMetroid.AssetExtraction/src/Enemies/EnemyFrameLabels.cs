using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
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
    /// The enemy frame each spritemap label draws: the Baby Metroid's frames as Core shows them, the
    /// empty spritemaps and the blocked Ceres elevator door. The repository's sources give no other
    /// label's frame, so the rest are unlisted until their entries are added, and <c>DrawFrame</c>
    /// refuses them.
    /// </summary>
    internal static IReadOnlyDictionary<string, EnemyFrameId> Frames { get; } =
        new Dictionary<string, EnemyFrameId>(BabyMetroidVisualDefinitions.ShownFrames.ToDictionary(
            shown => $"Bosses.MotherBrain.bank_0F.MetroidFrame{shown.Key}", shown => shown.Value), StringComparer.Ordinal)
        {
            ["Bosses.Crocomire.bank_A9.Empty"] = EnemyFrameId.Empty,
            ["Bosses.Torizo.bank_9A.Empty"] = EnemyFrameId.Empty,
            ["Bosses.Torizo.bank_A9.Empty"] = EnemyFrameId.Empty,
            ["Ceres.bank_B9.ElevatorClosedDoor"] = EnemyFrameId.CeresElevatorDoorBlocked,
        };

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
