using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// State document for one Samus Arm-Cannon pose.
/// </summary>
public sealed partial record SamusArmCannonPoseDocument : IStateGraphNode
{
    /// <summary>
    /// The constructor sets nothing and lacks SetsRequiredMembers, so callers must set DrawOrder,
    /// Direction and Displacements in the object initializer. LaterDirection may stay null when the
    /// pose has no direction change.
    /// </summary>
    public SamusArmCannonPoseDocument()
    {
    }

    #region Values

    /// <summary>
    /// Gets the drawing order of the current pose relative to Samus' body.
    /// </summary>
    public required SamusArmCannonDrawOrder DrawOrder { get; init; }

    /// <summary>
    /// Gets the direction of the arm-cannon before a direction change.
    /// </summary>
    public required SamusProjectileDirection Direction { get; init; }

    /// <summary>
    /// Gets the direction of the arm-cannon after a direction change.
    /// </summary>
    public SamusProjectileDirection? LaterDirection { get; init; }

    /// <summary>
    /// Gets the map from pose key to pixel displacement.
    /// </summary>
    public required Dictionary<string, Offset16<RoomPixels>> Displacements { get; init; }

    #endregion
}
