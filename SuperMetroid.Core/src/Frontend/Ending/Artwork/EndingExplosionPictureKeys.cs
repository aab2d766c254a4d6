/*
 * Maps each explosion picture to the installation key its files are stored under, for
 * EndingPictureNames to build full picture names from. The map covers four pictures, and BurstGlow
 * is stored under "Blank" rather than under its own name. The registration method names the class
 * for the state graph and catalogues Installed.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// The installation keys of the explosion's installed pictures, in the orientation
/// the installation files use.
/// </summary>
internal static partial class EndingExplosionPictureKeys
{
    /// <summary>
    /// The key strings are concatenated directly after "ExplosionPicture" by
    /// EndingPictureNames.ExplosionPicture, so changing one here renames the installed picture it
    /// refers to.
    /// </summary>
    internal static InstalledKeys<EndingExplosionPicture> Installed { get; } = new(
        new Dictionary<EndingExplosionPicture, string>
        {
            [EndingExplosionPicture.WideExplosion] = "WideExplosion",
            [EndingExplosionPicture.ConcentricExplosion] = "ConcentricExplosion",
            [EndingExplosionPicture.Eclipse] = "Eclipse",
            [EndingExplosionPicture.BurstGlow] = "Blank",
        });
    /// <summary>
    /// Registers the class name, the picture enum and the InstalledKeys type, then catalogues
    /// Installed through a lambda that reads the property.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys"));
        __registry.Enum<EndingExplosionPicture>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture"), false);
        InstalledKeys<EndingExplosionPicture>.__StateRegister(__registry);
        __registry.Enum<EndingExplosionPicture>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture"), false);
        InstalledKeys<EndingExplosionPicture>.__StateRegister(__registry);
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>
    /// A static initialiser, so Mark runs while the type initialises.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys));
}
