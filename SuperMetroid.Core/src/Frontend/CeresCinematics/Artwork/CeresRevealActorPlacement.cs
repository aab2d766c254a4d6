/*
 * Places one Zebes reveal actor: its role plus screen X and Y, serialised to JSON with a custom
 * role converter.
 */
#nullable enable annotations

using SuperMetroid.Core.Spatial;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// Where one actor of the Zebes reveal sits on screen.
/// </summary>
[StateGraph(
    "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacement")]
public sealed partial record CeresRevealActorPlacement : IStateGraphNode
{
    [JsonConverter(typeof(ZebesRevealActorRoleJsonConverter))]
    public required ZebesRevealActorRole Role { get; init; }

    public required int X { get; init; }

    public required int Y { get; init; }

    /// <summary>
    /// Built from X and Y on each read and skipped by JSON, so only the two integers are stored.
    /// </summary>
    [JsonIgnore]
    public Offset16<ScreenPixels> Place => Offset16<ScreenPixels>.Of(X, Y);
}
