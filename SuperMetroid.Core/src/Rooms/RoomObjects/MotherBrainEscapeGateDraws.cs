namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The four-block escape gate in Mother Brain's room.</summary>
internal static partial class MotherBrainEscapeGateDraws
{
    /// <summary>Draw frames for the Tourian Mother Brain escape gate.</summary>
    internal static RoomObjectDrawFamily<MotherBrainEscapeGateDraw> Family { get; } = new(
        name: "Mother Brain escape gate",
        frame => RoomObjectDrawFamily<MotherBrainEscapeGateDraw>.Defined(
            MotherBrainEscapeGateObjectDrawDefinitions.Shapes,
            frame));
}
