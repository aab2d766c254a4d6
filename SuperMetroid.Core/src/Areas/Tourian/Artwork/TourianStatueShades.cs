/*
 * Defines a fixed set of picture shades for the Tourian statue artwork. There is an entrance shade
 * and, for each of the four bosses, eye-glow, cleared and grey variants. Each shade is built once
 * as a get-only static property from its key and a second argument of 0. __StateRegister gives the
 * class a name in a state-graph registry and declares no fields, because the class holds no
 * per-instance state.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Areas.Tourian.Artwork;

public static partial class TourianStatueShades {
    /// <summary>
    /// Registration stops as soon as Begin returns false. When Begin succeeds, only the type's full
    /// name is recorded.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades), new StateGraphName("SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades"));
    }
    /// <summary>
    /// Every shade below has the same form: a distinct lowercase key and 0 as the second argument.
    /// Adding a shade means adding one more property in this pattern.
    /// </summary>
    public static PictureShade Entrance { get; } = new("tourian-statue-entrance", 0);
    public static PictureShade PhantoonEyeGlow { get; } = new("tourian-statue-phantoon-eye-glow", 0);
    public static PictureShade RidleyEyeGlow { get; } = new("tourian-statue-ridley-eye-glow", 0);
    public static PictureShade DraygonEyeGlow { get; } = new("tourian-statue-draygon-eye-glow", 0);
    public static PictureShade KraidEyeGlow { get; } = new("tourian-statue-kraid-eye-glow", 0);
    public static PictureShade PhantoonCleared { get; } = new("tourian-statue-phantoon-cleared", 0);
    public static PictureShade PhantoonGrey { get; } = new("tourian-statue-phantoon-grey", 0);
    public static PictureShade RidleyCleared { get; } = new("tourian-statue-ridley-cleared", 0);
    public static PictureShade RidleyGrey { get; } = new("tourian-statue-ridley-grey", 0);
    public static PictureShade KraidCleared { get; } = new("tourian-statue-kraid-cleared", 0);
    public static PictureShade KraidGrey { get; } = new("tourian-statue-kraid-grey", 0);
    public static PictureShade DraygonCleared { get; } = new("tourian-statue-draygon-cleared", 0);
    public static PictureShade DraygonGrey { get; } = new("tourian-statue-draygon-grey", 0);
}
