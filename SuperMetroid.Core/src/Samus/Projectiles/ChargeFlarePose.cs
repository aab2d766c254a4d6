/*
 * Groups what a charge flare needs from Samus's pose: aim, running flag, vertical pose offset and
 * facing.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph]
internal readonly partial record struct ChargeFlarePose
{
    public required Poses.SamusFlareAim Aim { get; init; }
    
    public required bool Running { get; init; }
    
    public required int PoseYOffset { get; init; }
    
    public required HorizontalDirection Facing { get; init; }
}
