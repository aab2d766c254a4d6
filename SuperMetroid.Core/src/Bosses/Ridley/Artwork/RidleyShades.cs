/*
 * Builds the PictureShade keys for Ridley pictures whose shade is not a palette. Fade shades take
 * their key and step from the fade image, and health shades prefix the shade's key with
 * ridley-health-. Baby shades look up their key in a fixed four-entry table, and six fixed shades
 * cover the Ceres, retreat and Norfair cases. Every shade except a fade uses step 0.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Ridley.Artwork
{
    /// <summary>
    /// Shade keys of the Ridley pictures whose runtime shade is not a palette.
    /// </summary>
    public static partial class RidleyShades
    {
        /// <summary>
        /// Throws through Ensure.NotNull when the image has no Fade; otherwise the step is copied
        /// from the image, so an image at step 3 gives its fade key with step 3.
        /// </summary>
        public static PictureShade Fade(RidleyFadeImage image) => new(Ensure.NotNull(image.Fade, "image.Fade").Key, image.Step);

        public static PictureShade Health(RidleyHealthShade shade)
        {
            Ensure.NotNull(shade, nameof(shade));
            // A shade keyed Low, for example, gives the key ridley-health-Low with step 0.
            return new PictureShade("ridley-health-" + shade.Key, 0);
        }

        public static PictureShade Baby(CeresBabyShade shade) => new(BabyKeys[shade], 0);

        public static PictureShade CeresStart { get; } = new("ridley-ceres-start", 0);

        public static PictureShade CeresHidden { get; } = new("ridley-ceres-hidden", 0);

        public static PictureShade RetreatShared { get; } = new("ridley-retreat-shared", 0);

        public static PictureShade RetreatRoom { get; } = new("ridley-retreat-room", 0);

        public static PictureShade NorfairStart { get; } = new("ridley-norfair-start", 0);

        public static PictureShade NorfairHidden { get; } = new("ridley-norfair-hidden", 0);

        /// <summary>
        /// Lists the four baby shades; Baby reads this table, so a new CeresBabyShade value needs
        /// an entry here too.
        /// </summary>
        private static readonly IdentityTable<CeresBabyShade, string> BabyKeys = new(new Dictionary<CeresBabyShade, string>
        {
            [CeresBabyShade.Resting] = "ridley-baby-Resting",
            [CeresBabyShade.HorizontalSquish] = "ridley-baby-HorizontalSquish",
            [CeresBabyShade.Round] = "ridley-baby-Round",
            [CeresBabyShade.VerticalSquish] = "ridley-baby-VerticalSquish"
        });

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(RidleyShades)))
            {
                return;
            }

            __registry.Name(typeof(RidleyShades), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyShades"));
            __registry.Enum<CeresBabyShade>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyShade"));
            IdentityTable<CeresBabyShade, string>.__StateRegister(__registry);
            __registry.Enum<CeresBabyShade>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyShade"));
            IdentityTable<CeresBabyShade, string>.__StateRegister(__registry);
            // Only BabyKeys goes into the catalog; the fixed shades are built from literal keys.
            __registry.Catalog(typeof(RidleyShades), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyShades"), new StateGraphCatalogMember[] { new StateGraphCatalogMember(nameof(BabyKeys), () => BabyKeys) });
        }

        /// <summary>
        /// Calls Mark as part of the type's static field initialization.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RidleyShades));
    }
}
