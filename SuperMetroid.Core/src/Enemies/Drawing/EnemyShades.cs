/*
 * Defines three enemy recolorings (hurt flash, frozen, projectile colours) and wraps each as a
 * shading for drawing.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Drawing;

/// Why each shade differs: gameplay state decides recoloring, not frame shape.
internal static partial class EnemyShades
{
    internal static PictureShade HurtFlash { get; } = new("enemy-hit-flash", 0);
    internal static PictureShade Frozen { get; } = new("enemy-frozen", 0);
    internal static PictureShade ProjectileLook { get; } = new("enemy-projectile-colours", 0);
    /// <summary>
    /// These must stay below the shades they wrap, because static initializers run in textual order
    /// and an earlier line would read a shade that is still null.
    /// </summary>
    internal static PictureShading HurtFlashLook { get; } = PictureShading.Shaded(HurtFlash);
    internal static PictureShading FrozenLook { get; } = PictureShading.Shaded(Frozen);
    internal static PictureShading InProjectileLook { get; } = PictureShading.Shaded(ProjectileLook);
}
