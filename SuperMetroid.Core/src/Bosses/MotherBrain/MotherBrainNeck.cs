/*
 * Builds the neck from the lower and upper joint definition lists, making one joint object per
 * definition, then derives a combined list and an exposed subset from those same objects.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>The owned neck joint graph, lower joints first.</summary>
public sealed partial class MotherBrainNeck : IStateGraphNode
{
    internal MotherBrainNeck ()
    {
        Lower = [.. MotherBrainNeckJointDefinitions.LowerJoints.Select (definition =>
            new MotherBrainNeckJoint (definition))];
        Upper = [.. MotherBrainNeckJointDefinitions.UpperJoints.Select (definition =>
            new MotherBrainNeckJoint (definition))];
        // Holds the same instances as Lower and Upper, so a joint found here is the object in its
        // half.
        Joints = [.. Lower, .. Upper];
        // Filtered once at construction, so later exposure changes aren't reflected.
        ExposedJoints = [.. Joints.Where (
            joint => joint.Exposure == MotherBrainNeckJointExposure.Exposed)];
    }

    /// <summary>The lower joints.</summary>
    public IReadOnlyList<MotherBrainNeckJoint> Lower { get; }

    /// <summary>The upper joints.</summary>
    public IReadOnlyList<MotherBrainNeckJoint> Upper { get; }

    /// <summary>
    /// The last lower joint, where the upper section attaches.
    /// </summary>
    public MotherBrainNeckJoint UpperAnchor => Lower[^1];

    public MotherBrainNeckJoint BrainAnchor => Upper[^1];

    /// <summary>All joints, lower then upper.</summary>
    public IReadOnlyList<MotherBrainNeckJoint> Joints { get; }

    public IReadOnlyList<MotherBrainNeckJoint> ExposedJoints { get; }
}
