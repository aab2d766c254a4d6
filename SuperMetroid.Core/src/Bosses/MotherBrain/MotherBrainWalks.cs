/*
 * Moves Mother Brain's body toward a target x in one direction. Each call returns true once the
 * walk is over, or false if it should be called again. A new step animation starts only while the
 * pose is Standing.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainWalks
{
    internal static bool Forwards(
        MotherBrainEnemyState encounter,
        int targetX,
        MotherBrainWalkSpeed speed)
    {
        var x = encounter.Body.Position.X.Whole;
        // This check is strict, so at x equal to targetX the body still steps forward.
        if (x > targetX)
        {
            return true;
        }
        if (encounter.Pose != MotherBrainBodyPose.Standing)
        {
            return false;
        }
        // Past 127 the walk ends whatever the target is. For example, with x 100, target 120 and
        // Standing, the forward gait starts and the call returns false.
        if (x >= 128)
        {
            return true;
        }

        MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(
            encounter,
            GaitOf(speed).Forwards);
        return false;
    }

    internal static bool Backwards(
        MotherBrainEnemyState encounter,
        int targetX,
        MotherBrainWalkSpeed speed)
    {
        var x = encounter.Body.Position.X.Whole;
        // This uses <=, so reaching targetX exactly ends a backward walk.
        if (x <= targetX)
        {
            return true;
        }
        if (encounter.Pose != MotherBrainBodyPose.Standing)
        {
            return false;
        }
        // Below 48 the walk ends even when targetX is smaller.
        if (x < 48)
        {
            return true;
        }

        MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(
            encounter,
            GaitOf(speed).Backwards);
        return false;
    }

    private static MotherBrainWalkGait GaitOf(MotherBrainWalkSpeed speed) =>
        MotherBrainWalkDefinitions.Gaits[speed];
}
