/*
 * Maps each block animation code to an artwork animation keyed by a fixed name string, and builds
 * named frames inside that animation. The key table is a static catalog member. It is registered
 * with the state graph registry under the class name, together with the BlockAnimation enum and
 * the table type.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx;

// Per-room animated block art, one strip per animation code.
internal static partial class BlockAnimationFrames
{
    internal static ArtworkAnimation Of(BlockAnimation animation)
    {
        // Looks the code up in Keys and wraps the resulting string as the animation.
        return new(Keys[animation]);
    }

    internal static ArtworkFrame Frame(BlockAnimation animation, string name)
    {
        // Arguments run left to right, so the Keys lookup in Of happens before the null check on
        // name. The frame pairs that animation with the given name.
        return new(Of(animation), Ensure.NotNull(name, nameof(name)));
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BlockAnimationFrames))) {
            return;
        }
        __registry.Name(
            typeof(BlockAnimationFrames),
            new StateGraphName(
                "SuperMetroid.Core.Fx.BlockAnimationFrames",
                []));
        __registry.Enum<BlockAnimation>(
            new StateGraphName(
                "SuperMetroid.Core.Fx.BlockAnimation",
                []),
            false);
        IdentityTable<BlockAnimation, string>.__StateRegister(__registry);
        __registry.Enum<BlockAnimation>(
            new StateGraphName(
                "SuperMetroid.Core.Fx.BlockAnimation",
                []),
            false);
        IdentityTable<BlockAnimation, string>.__StateRegister(__registry);
        // Keys is exposed through a lambda, so the catalog reads the table value when it invokes
        // the member.
        __registry.Catalog(
            typeof(BlockAnimationFrames),
            new StateGraphName(
                "SuperMetroid.Core.Fx.BlockAnimationFrames",
                []),
            new StateGraphCatalogMember[] {
                new("Keys", () => Keys),
            });
    }

    /// <summary>
    /// Thirteen entries, each key being the enum member's name followed by " block animation"; for
    /// example, Lava maps to "Lava block animation".
    /// </summary>
    private static readonly IdentityTable<BlockAnimation, string> Keys = new(
        new Dictionary<BlockAnimation, string>() {
            { BlockAnimation.TourianStatuePhantoon, "TourianStatuePhantoon block animation" },
            { BlockAnimation.TourianStatueRidley, "TourianStatueRidley block animation" },
            { BlockAnimation.TourianStatueKraid, "TourianStatueKraid block animation" },
            { BlockAnimation.TourianStatueDraygon, "TourianStatueDraygon block animation" },
            { BlockAnimation.HorizontalSpikes, "HorizontalSpikes block animation" },
            { BlockAnimation.MaridiaSandCeiling, "MaridiaSandCeiling block animation" },
            { BlockAnimation.MaridiaSandFalling, "MaridiaSandFalling block animation" },
            { BlockAnimation.WreckedShipTreadmillRightwards, "WreckedShipTreadmillRightwards block animation" },
            { BlockAnimation.WreckedShipTreadmillLeftwards, "WreckedShipTreadmillLeftwards block animation" },
            { BlockAnimation.Lava, "Lava block animation" },
            { BlockAnimation.Acid, "Acid block animation" },
            { BlockAnimation.Rain, "Rain block animation" },
            { BlockAnimation.Spores, "Spores block animation" }
        });

    /// <summary>
    /// Static field initializers run in textual order, so Keys is already built when this Mark call
    /// runs during type initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
               StateGraphCatalogInitializations.Mark(typeof(BlockAnimationFrames));
}
