using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Explicit state owned by the authored Ceres Ridley escape sequence.
/// Every component is declared here rather than entering through
/// <see cref="Dependency{T}"/>.
/// </summary>
internal sealed partial record CeresEscapeDependencies : IStateGraphNode
{
    /// <summary>
    /// All eight members are required and init-only, so an instance cannot be constructed without
    /// supplying each one and none can be reassigned afterwards.
    /// </summary>
    public required EnemyPassEvents PassEvents { get; init; }

    public required EnemyRoomBinding Room { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyPresentation Presentation { get; init; }

    public required ICeresEscapeStatus Status { get; init; }

    public required EnemyRoomStatus RoomStatus { get; init; }

    public required BossArtworkBinding BossArtwork { get; init; }

    public required Compatibility.UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }
}
