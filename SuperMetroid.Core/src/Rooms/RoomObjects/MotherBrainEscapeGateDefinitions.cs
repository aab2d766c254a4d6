namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Rooms.LevelData;

/// <summary>Runtime animation definitions for the Tourian Mother Brain escape gate.</summary>
internal static partial class MotherBrainEscapeGateDefinitions
{
    /// <summary>Closing behavior, where a half-closed frame appears between the open and closed terrain.</summary>
    internal static TerrainChange Closing { get; } = new(
        FirstFrameDelay: 1,
        [new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Open),
            Updates: 2),
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.HalfClosed),
            Updates: 2),
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Closed),
            Updates: 2)]);

    /// <summary>Terrain state for an already-closed escape gate.</summary>
    internal static TerrainChange Shut { get; } = new(
        FirstFrameDelay: 1,
        [new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Closed),
            Updates: 6)]);
}
