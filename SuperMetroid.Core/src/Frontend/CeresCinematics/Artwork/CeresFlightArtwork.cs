using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// Where one actor of the Ceres approach scenes stands on screen.
/// </summary>
public sealed partial record CeresFlightActorPlacement : IStateGraphNode
{
    #region Actors

    /// <summary>
    /// The position as one typed pair.
    /// </summary>
    [JsonIgnore]
    public Offset16<ScreenPixels> Place => Offset16<ScreenPixels>.Of(X, Y);

    /// <summary>
    /// Which role this placement is.
    /// </summary>
    [JsonConverter(typeof(CeresRearViewActorRoleJsonConverter))]
    public required CeresRearViewActorRole Role { get; init; }

    /// <summary>
    /// The horizontal position, in screen pixels.
    /// </summary>
    public required int X { get; init; }

    /// <summary>
    /// The vertical position, in screen pixels.
    /// </summary>
    public required int Y { get; init; }

    #endregion
}

/// <summary>
/// The scenes' actor placements, indexed by the role they place — one
/// entry per role, a role placed twice refused.
/// </summary>
public sealed partial class CeresFlightActorPlacements : IStateGraphNode
{
    #region Placements

    /// <summary>
    /// The indexer assumes every role has an entry here, as the constructor guarantees. Code in
    /// this assembly that edits the dictionary afterwards must keep that true.
    /// </summary>
    internal readonly Dictionary<CeresRearViewActorRole, CeresFlightActorPlacement> placements;

    /// <summary>
    /// Indexes the placements by their role.
    /// </summary>
    /// <param name="placements">
    /// One placement of each role.
    /// </param>
    /// <exception cref="InvalidDataException">
    /// Thrown when a role is placed twice or a role is left unplaced.
    /// </exception>
    internal CeresFlightActorPlacements(IEnumerable<CeresFlightActorPlacement> placements)
    {
        // Validation happens here, so no instance exists with a missing or repeated role. The
        // scene name starts each error message, as in "The Ceres approach places its {role} actor
        // twice."
        this.placements = CeresPlacementsByRole.Index(
            placements,
            static placement => placement.Role,
            "The Ceres approach"
        );
    }

    /// <summary>
    /// The placement of a role.
    /// </summary>
    /// <param name="role">
    /// The role whose placement to answer.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thrown when no placement holds the role — a case the
    /// constructor's validation already refuses.
    /// </exception>
    public CeresFlightActorPlacement this[CeresRearViewActorRole role] =>
        CeresPlacementsByRole.Of(placements, role);

    #endregion
}

/// <summary>
/// The artwork of the Ceres scenes that approach the station — a
/// backdrop and the layout of actors they share.
/// </summary>
public sealed partial class CeresFlightArtwork : IStateGraphNode
{
    #region Contents

    /// <summary>
    /// The actors arrive already indexed by their own constructor, so this artwork holds every role
    /// exactly once. The backdrop is stored as given.
    /// </summary>
    internal CeresFlightArtwork(
        RgbColor backdrop,
        CeresFlightActorPlacements actors
    )
    {
        Backdrop = backdrop;
        Actors = actors;
    }

    /// <summary>
    /// The screen's backdrop.
    /// </summary>
    public RgbColor Backdrop { get; }

    /// <summary>
    /// The actors' placements.
    /// </summary>
    public CeresFlightActorPlacements Actors { get; }

    #endregion
}
