/*
 * Holds the fixed Draygon numbers that the grab and spiral motion read, kept static so every fight
 * shares them, and registers the type's name with the state graph.
 */
#nullable enable

namespace SuperMetroid.Core.Bosses.Draygon;

using global::SuperMetroid.Core.Spatial;
using RoomPosition = global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>;

/// <summary>The Draygon constants used by the grab and spiral motion.</summary>
internal static partial class DraygonGrabDefinitions
{
    internal const int TailWhipUpdates = 64;

    internal const int ChaseSpeed = 2;

    internal const int MaximumSpiralRadius = 160;

    internal const int MinimumSpiralCenterY = 64;

    internal static readonly RoomPosition SpiralTarget = new RoomPosition(256, 384);

    internal static readonly RotationAngle InitialSpiralAngle = RotationAngle.ThreeQuarterTurn;

    /// <summary>
    /// An eight-step starting delta; SpiralTurnSlowing below is one 256th of a step.
    /// </summary>
    internal static readonly RotationAngle InitialSpiralAngleDelta = RotationAngle.FromSteps(8);

    internal static readonly RotationAngle SpiralTurnSlowing = RotationAngle.FromStepFraction(1, 256);

    /// <summary>
    /// One eighth of a pixel in signed 16.16 fixed point.
    /// </summary>
    internal static readonly SignedSixteenSixteen SpiralRadiusGrowth = SignedSixteenSixteen.FromPixelFraction(1, 8);

    /// <summary>
    /// Negated, so it is a quarter pixel in the negative direction.
    /// </summary>
    internal static readonly SignedSixteenSixteen SpiralCenterLift = -SignedSixteenSixteen.FromPixelFraction(1, 4);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns at once when Begin reports false; otherwise it names the type and describes
        // Position16, the type of SpiralTarget.
        if (!__registry.Begin(typeof(DraygonGrabDefinitions))) return;
        __registry.Name(typeof(DraygonGrabDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonGrabDefinitions"));
        global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
    }
}
