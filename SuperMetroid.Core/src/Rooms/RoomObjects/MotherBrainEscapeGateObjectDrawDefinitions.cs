namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Rooms.LevelData;

/// <summary>Four-block Mother Brain escape gate used in all three static animation frames.</summary>
internal static partial class MotherBrainEscapeGateObjectDrawDefinitions
{
    /// <summary>
    /// One four-block-tall solid column serves every frame, so open, half-closed and closed all
    /// block Samus the same way.
    /// </summary>
    private static readonly RoomBlockShape Gate = RoomBlockShapes.Column(
        length: 4,
        RoomCollisionType.SolidBlock);

    /// <summary>Frame-keyed shapes, reusing the same gate shape per frame.</summary>
    internal static readonly Dictionary<MotherBrainEscapeGateDraw, RoomBlockShape> Shapes = new()
    {
        [MotherBrainEscapeGateDraw.Open] = Gate,
        [MotherBrainEscapeGateDraw.HalfClosed] = Gate,
        [MotherBrainEscapeGateDraw.Closed] = Gate,
    };
}
