namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

/// <summary>One neck joint's placed position.</summary>
public sealed partial class MotherBrainNeckJoint
{
    internal MotherBrainNeckJoint(MotherBrainNeckJointDefinition definition)
    {
        // Distance is the radius along the segment's angle and must not be negative.
        Distance = Ensure.AtLeastZero(definition.Distance, "definition.Distance");
        Exposure = definition.Exposure;
    }

    /// <summary>Pixels from the neck root along the segment's angle.</summary>
    public int Distance { get; }

    internal MotherBrainNeckJointExposure Exposure { get; }

    /// <summary>
    /// Set by MotherBrainNeckKinematics.PlaceJoints on each update. It is never worked out from
    /// Distance here.
    /// </summary>
    public Position16<RoomPixels> Position { get; internal set; }
}
