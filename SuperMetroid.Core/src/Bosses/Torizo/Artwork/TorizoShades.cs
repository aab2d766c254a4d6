/*
 * Supplies the Torizo picture shades: one shared instance, plus body and glowing-belly shades that
 * are built fresh on each call by appending the look's key to a fixed prefix.
 */
using SuperMetroid.Core.Assets;
using PictureShade = global::SuperMetroid.Core.Assets.PictureShade;

namespace SuperMetroid.Core.Bosses.Torizo.Artwork;

[StateGraph(Identity = "SuperMetroid.Core.Bosses.Torizo.Artwork.TorizoShades", Registry = "__StateRegister")]
public static partial class TorizoShades
{
    public static PictureShade Shared { get; } = new("torizo-shared", 0);
    public static PictureShade Body(TorizoLook look) => new("torizo-" + look.Key, 0);
    public static PictureShade GlowingBelly(TorizoLook look) => new("torizo-glowing-belly-" + look.Key, 0);
}
