using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Phantoon.Artwork;

/// <summary>
/// The nameplates for the Phantoon artwork layers.
/// </summary>
public static partial class PhantoonShades
{
    /// <summary>One body look.</summary>
    public static PictureShade Body(PhantoonBodyLook look) =>
        new PictureShade("phantoon-body-" + look.Key, 0);

    /// <summary>The powered Phantoon look.</summary>
    public static PictureShade Powered =>
        new PictureShade("phantoon-powered", 0);

    /// <summary>
    /// Only the type name is registered. Each shade is built anew on every call or property access
    /// and holds no saved state.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PhantoonShades)))
        {
            return;
        }

        __registry.Name(typeof(PhantoonShades), new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonShades", []));
    }
}
