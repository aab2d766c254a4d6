namespace SuperMetroid.Core.Samus.Artwork;

// One drawn frame of a projectile treatment: the sprite group's spritemap and the frame within it,
// both as stable names.
public readonly partial record struct ProjectileSpriteId(ProjectileSpriteGroup Group, string Pose)
{
    /// <summary>
    /// An empty or null pose throws at construction, so Name never ends in a bare dot.
    /// </summary>
    public string Pose { get; } = !string.IsNullOrEmpty(Pose)
        ? Pose
        : throw new ArgumentException("A projectile composition's pose has a name.", nameof(Pose));

    /// <summary>
    /// For example, group Plasma with pose "Spin" gives "Plasma.Spin".
    /// </summary>
    public string Name => ProjectileSpriteGroupKeys.Installed.Of(Group) + "." + Pose;
}
