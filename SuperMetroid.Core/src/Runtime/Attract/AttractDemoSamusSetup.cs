using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// Samus staging applied when an attract demo samples a preset, expressed as a small closed record ontology over
/// <see cref="SamusState"/>. Every variant stamps — or injects a launch into — the demo's Samus.
/// </summary>
/// <remarks>The ontology stays context-free — it never reads a room.</remarks>
[StateGraph]
public abstract partial record AttractDemoSamusSetup
{
    internal abstract void Apply(SamusState samus);

    /// <summary>
    /// Private constructor keeps the hierarchy closed, so only the nested records can derive from
    /// it.
    /// </summary>
    private AttractDemoSamusSetup()
    {
    }

    /// <summary>Pairs this setup with the room position it is staged at.</summary>
    public AttractDemoSamusStaging At(Position16<RoomPixels> position) => new(this, position);

    /// <summary>Forward-facing staging: applies the standard forward-facing pose setup to Samus.</summary>
    public sealed partial record ForwardFacing : AttractDemoSamusSetup
    {
        internal override void Apply(SamusState samus)
        {
            SamusPoseMetadata.ApplyForwardFacingPoseSetup(samus);
        }
    }

    public sealed partial record Posed(SamusPoseId Pose, int? Energy = null) : AttractDemoSamusSetup
    {
        /// <summary>
        /// Places the position one pose Y radius above the floor row's top edge, at 16 pixels per
        /// row; floorRow 12 with radius 21 gives y = 192 - 21 = 171.
        /// </summary>
        public AttractDemoSamusStaging OnFloor(int x, int floorRow) => At(new(x, floorRow * RoomGridConversions.BlockPixels - SamusPoseMetadata.ReadPoseYRadius(Pose)));
        internal override void Apply(SamusState samus)
        {
            // Null Energy leaves Health as it already is.
            if (Energy is { } energy)
            {
                samus.Health = energy;
            }
            samus.PlaceInPose(Pose);
        }
    }

    /// <summary>Mid-air shinespark entry.</summary>
    public sealed partial record Shinespark(ShinesparkLaunch Launch) : AttractDemoSamusSetup
    {
        internal override void Apply(SamusState samus) => samus.Shinespark.BeginDemoLaunch(samus, Launch);
    }
}
