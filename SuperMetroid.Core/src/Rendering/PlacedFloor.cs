namespace SuperMetroid.Core.Rendering;

/// <summary>
/// One affine floor placed at a screen row, its transform built from the declared profile.
/// </summary>
/// <param name="View">The profile's declared matrix.</param>
/// <param name="Map">The asset's assigned colors and backdrop.</param>
public sealed partial record PlacedFloor(Spatial.FloorView View, Rooms.Backgrounds.AffineFloor Map)
{
    /// <summary>The asset's assigned colors and backdrop.</summary>
    public Rooms.Backgrounds.AffineFloor Map { get; } = Ensure.NotNull(Map, nameof(Map));
}
