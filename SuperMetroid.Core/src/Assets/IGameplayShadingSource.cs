namespace SuperMetroid.Core.Assets;

/// <summary>
/// Something that shades the gameplay pictures for a frame: a fade, a boss's colours, a room's
/// effects. Each source adds its shades to the frame's builder in turn.
/// </summary>
public interface IGameplayShadingSource
{
    void ShadeGameplay(GameplayShadingBuilder frame);
}
