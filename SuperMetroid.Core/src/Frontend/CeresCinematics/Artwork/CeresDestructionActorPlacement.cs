using System.Text.Json.Serialization;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

/// <summary>
/// One cinematic screen-space actor, including its role in the scripted reveal.
/// </summary>
public sealed partial record CeresDestructionActorPlacement
{
    /// <summary>
    /// The actor's upper-left corner in screen-space pixels.
    /// </summary>
    [JsonIgnore]
    public Offset16<ScreenPixels> Place => Offset16<ScreenPixels>.Of(X, Y);

    /// <summary>
    /// Gameplay and colour behaviour assigned to the actor.
    /// </summary>
    [JsonConverter(typeof(CeresDestructionActorRoleJsonConverter))]
    public required CeresDestructionActorRole Role { get; init; }

    /// <summary>
    /// The actor's screen-space X coordinate in pixels.
    /// </summary>
    public required int X { get; init; }

    /// <summary>
    /// The actor's screen-space Y coordinate in pixels.
    /// </summary>
    public required int Y { get; init; }
}
