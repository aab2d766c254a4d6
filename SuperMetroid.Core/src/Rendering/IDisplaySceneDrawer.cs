namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A renderer's drawing of each kind of <see cref="DisplayScene" />; a scene hands itself to the
/// matching method.
/// </summary>
public interface IDisplaySceneDrawer
{
    void DrawLayered(LayeredScene scene);

    void DrawTurningFloor(FloorScene scene);

    void DrawSolidColour(SolidColourScene scene);
}
