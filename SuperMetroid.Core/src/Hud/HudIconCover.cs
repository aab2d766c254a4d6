namespace SuperMetroid.Core.Hud;

/// <summary>
/// What a HUD icon shows: the template over it, or the icon itself shown over the template.
/// </summary>
public enum HudIconCover
{
    Template,
    Icon,
    Obscured = Template,
    ShownOverTemplate = Icon,
}
