/*
 * Base for HUD images, each naming its frame through FrameName.
 */
namespace SuperMetroid.Core.Hud;

[StateGraph]
public abstract partial record HudImage
{
    public abstract string FrameName { get; }
}
