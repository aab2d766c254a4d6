// A plain stand-in display, for machines without Direct3D11 (the program presents with the
// Rendering.Direct3D11 renderer where Direct3D11 exists). It receives each display packet the game hands out
// and reports, as a line of text, what the packet shows: the frame, the phase and the scenes it
// holds. It draws nothing, and it writes a line only when what is shown changes.
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Stubs;

public sealed class StandInDisplay(TextWriter report) : IDisplaySceneDrawer
{
    private readonly List<string> scenes = [];
    private string? shown;

    /// <summary>Takes one frame's packet and reports it when it shows something other than the last.</summary>
    public void Show(CapturedFrontendFrame frame)
    {
        scenes.Clear();
        frame.Snapshot.Scene.DrawWith(this);
        string now = $"phase {frame.Frame.Phase} ({frame.Frame.GameState}): {string.Join("; ", scenes)}, brightness {frame.Snapshot.Brightness}";
        if (now != shown)
            report.WriteLine($"display, frame {frame.Frame.FrameNumber}: {now}");
        shown = now;
    }

    public void DrawLayered(LayeredScene scene)
    {
        var layers = new List<string>();
        foreach (DisplayLayer layer in scene.Layers)
            layers.Add(layer.GetType().Name);
        scenes.Add($"layered scene [{string.Join(", ", layers)}] with {scene.SpriteDraws.Length} sprites");
    }

    public void DrawTurningFloor(FloorScene scene) => scenes.Add("turning floor scene");

    public void DrawSolidColour(SolidColourScene scene) => scenes.Add($"solid colour {scene.Colour}");
}
