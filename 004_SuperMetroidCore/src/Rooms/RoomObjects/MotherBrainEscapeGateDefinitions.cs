namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Rooms.LevelData;

/// <summary>Runtime animation definitions for the Tourian Mother Brain escape gate.</summary>
internal static partial class MotherBrainEscapeGateDefinitions
{
    /// <summary>Closing behavior, where a half-closed frame appears between the open and closed terrain.</summary>
    internal static TerrainChange Closing { get; } = new(
        RepeatsRemaining: 1,
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Open),
            HoldsForFrames: 2),
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.HalfClosed),
            HoldsForFrames: 2),
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Closed),
            HoldsForFrames: 2));

    /// <summary>Terrain state for an already-closed escape gate.</summary>
    internal static TerrainChange Shut { get; } = new(
        RepeatsRemaining: 1,
        new TerrainChangeFrame(
            MotherBrainEscapeGateDraws.Family.Of(MotherBrainEscapeGateDraw.Closed),
            HoldsForFrames: 6));
}
