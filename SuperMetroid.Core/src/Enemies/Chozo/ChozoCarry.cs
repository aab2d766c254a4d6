/*
 * Maps a carry step to its velocity and Samus offset by looking up the step's pose in the table
 * and applying the step's facing.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

public static partial class ChozoCarry
{
    public static ChozoCarryStepDefinition Read(ChozoCarryStep step)
    {
        var definition = ChozoCarryPoseDefinitions.Poses[step.Pose];

        // The facing is applied only to speed and hold X; hold Y is copied as is, so Reaching
        // keeps y = -32 whichever way it faces.
        return new ChozoCarryStepDefinition(
            TowardDirection.Toward(
                definition.Speed,
                step.Facing
            ),
            new Offset16<RoomPixels>(
                x: TowardDirection.Toward(
                    definition.Hold.X,
                    step.Facing
                ),
                y: definition.Hold.Y
            )
        );
    }
}
