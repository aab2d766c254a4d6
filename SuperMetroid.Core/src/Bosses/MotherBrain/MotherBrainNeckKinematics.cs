/*
 * Advances the two neck angles by one update's turn, then turns those angles into joint positions.
 * StepAngles runs each segment's movement as a small state machine: Lower and Raise stop at a
 * limit and become None, while BobDown and BobUp bounce between limits. The lower segment is
 * stepped first, so the upper ceiling uses the new lower angle, and the upper BobDown branch can
 * overwrite lowerMovement. PlaceJoints then lays each joint out along its segment's angle.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

internal static partial class MotherBrainNeckKinematics
{
    /// <summary>
    /// Bobbing down may dip to 40 steps, below the 48-step floor of a plain Lower.
    /// </summary>
    private static readonly RotationAngle LowerBobFloor = RotationAngle.FromSteps(40);
    private static readonly RotationAngle LowerCeiling = RotationAngle.FromSteps(144);
    private static readonly RotationAngle LowerFloor = RotationAngle.FromSteps(48);
    private static readonly RotationAngle UpperFloor = RotationAngle.FromSteps(32);
    /// <summary>
    /// The upper ceiling for BobUp and Raise is the current lower angle plus 8 steps, so it moves
    /// with the lower segment.
    /// </summary>
    private static readonly RotationAngle UpperLeadOverLower = RotationAngle.FromSteps(8);

    internal static void StepAngles(
        ref RotationAngle lowerAngle,
        ref RotationAngle upperAngle,
        ref MotherBrainNeckMovement lowerMovement,
        ref MotherBrainNeckMovement upperMovement,
        RotationAngle turn,
        int brainY,
        int samusY)
    {
        // Example: lowerAngle 41 steps and turn 2 give 39, under 40, so the angle clamps to 40 and
        // movement becomes BobUp.
        if (lowerMovement == MotherBrainNeckMovement.BobDown)
        {
            var angle = lowerAngle - turn;
            if (angle.CompareTo(LowerBobFloor) < 0)
            {
                angle = LowerBobFloor;
                lowerMovement = MotherBrainNeckMovement.BobUp;
            }

            lowerAngle = angle;
        }
        else if (lowerMovement == MotherBrainNeckMovement.BobUp)
        {
            // Here the brain position alone reverses the bob, and the angle does not change this
            // update.
            if (brainY < MotherBrainNeckJointDefinitions.BobUpHighestBrainY)
            {
                lowerMovement = MotherBrainNeckMovement.BobDown;
            }
            else
            {
                var angle = lowerAngle + turn;
                // Because the test is >=, landing exactly on 144 also clamps and reverses, as with
                // 142 plus 2.
                if (angle.CompareTo(LowerCeiling) >= 0)
                {
                    angle = LowerCeiling;
                    lowerMovement = MotherBrainNeckMovement.BobDown;
                }

                lowerAngle = angle;
            }
        }
        else if (lowerMovement == MotherBrainNeckMovement.Lower)
        {
            var angle = lowerAngle - turn;
            if (angle.CompareTo(LowerFloor) < 0)
            {
                angle = LowerFloor;
                lowerMovement = MotherBrainNeckMovement.None;
            }

            lowerAngle = angle;
        }
        else if (lowerMovement == MotherBrainNeckMovement.Raise)
        {
            var angle = lowerAngle + turn;
            if (angle.CompareTo(LowerCeiling) >= 0)
            {
                angle = LowerCeiling;
                lowerMovement = MotherBrainNeckMovement.None;
            }

            lowerAngle = angle;
        }

        if (upperMovement == MotherBrainNeckMovement.BobDown)
        {
            // When samusY is at most brainY + 4, both segments switch to BobUp. The upper angle is
            // left unchanged this update, and the lower angle keeps the value already stepped
            // above.
            if (brainY + MotherBrainNeckJointDefinitions.BobDownSamusBelowBrain >= samusY)
            {
                lowerMovement = MotherBrainNeckMovement.BobUp;
                upperMovement = MotherBrainNeckMovement.BobUp;
            }
            else
            {
                var angle = upperAngle - turn;
                if (angle.CompareTo(UpperFloor) < 0)
                {
                    angle = UpperFloor;
                    upperMovement = MotherBrainNeckMovement.BobUp;
                }

                upperAngle = angle;
            }
        }
        else if (upperMovement == MotherBrainNeckMovement.BobUp)
        {
            // With lowerAngle at 72 steps the ceiling is 80; reaching it reverses the upper
            // segment to BobDown.
            var ceiling = lowerAngle + UpperLeadOverLower;
            var angle = upperAngle + turn;
            if (angle.CompareTo(ceiling) >= 0)
            {
                angle = ceiling;
                upperMovement = MotherBrainNeckMovement.BobDown;
            }

            upperAngle = angle;
        }
        else if (upperMovement == MotherBrainNeckMovement.Lower)
        {
            var angle = upperAngle - turn;
            if (angle.CompareTo(UpperFloor) < 0)
            {
                angle = UpperFloor;
                upperMovement = MotherBrainNeckMovement.None;
            }

            upperAngle = angle;
        }
        else if (upperMovement == MotherBrainNeckMovement.Raise)
        {
            var ceiling = lowerAngle + UpperLeadOverLower;
            var angle = upperAngle + turn;
            if (angle.CompareTo(ceiling) >= 0)
            {
                angle = ceiling;
                upperMovement = MotherBrainNeckMovement.None;
            }

            upperAngle = angle;
        }
    }

    internal static void PlaceJoints(
        MotherBrainNeck neck,
        Position16<RoomPixels> body,
        RotationAngle lowerAngle,
        RotationAngle upperAngle)
    {
        // Lower joints are measured from the body plus LowerNeckRoot. Upper joints are measured
        // from the upper anchor's Position as it stands when this runs.
        var lowerRoot = body + MotherBrainNeckJointDefinitions.LowerNeckRoot;
        var lowerDirection = lowerAngle.ToTrigonometryAngle();
        var upperDirection = upperAngle.ToTrigonometryAngle();
        foreach (var joint in neck.Lower)
        {
            joint.Position = lowerRoot + CalculatePolarOffset(lowerDirection, joint.Distance);
        }

        var upperRoot = neck.UpperAnchor.Position;
        foreach (var joint in neck.Upper)
        {
            joint.Position = upperRoot + CalculatePolarOffset(upperDirection, joint.Distance);
        }
    }

    /// <summary>
    /// x is the signed component along the angle, and y is the same lookup on the angle turned a
    /// quarter turn; both are scaled by the joint's distance.
    /// </summary>
    private static Offset16<RoomPixels> CalculatePolarOffset(TrigonometryAngle angle, int distance) =>
        new(CalculateSignedComponent(angle, distance),
            CalculateSignedComponent(angle.TurnedBy(TrigonometryAngle.QuarterTurn), distance));

    /// <summary>
    /// Both components go through this one rounding, so x and y of any offset round alike.
    /// </summary>
    internal static int CalculateSignedComponent(TrigonometryAngle angle, int distance) =>
        UnitComponent.SineOf(angle).ReachRoundedDownOf(distance);
}
