namespace SuperMetroid.Core.Spatial;

/// <summary>How the shown view relates to the camera: its top row lies one row below the
/// camera's.</summary>
public static partial class RoomView
{
    /// <summary>The render's top row when the camera is on <paramref name="cameraRow"/>.</summary>
    public static int ShownRow(int cameraRow) => cameraRow + 1;

    /// <summary>The corner the render draws its top-left pixel at when the view is at
    /// <paramref name="camera"/>.</summary>
    public static Offset16<TSpace> Shown<TSpace>(Offset16<TSpace> camera) where TSpace : ISpatialSpace
        => camera.WithY(ShownRow(camera.Y));
}
