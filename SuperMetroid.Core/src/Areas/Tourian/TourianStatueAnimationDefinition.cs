/*
 * Describes one Tourian statue's animation. Static tables turn the statue, and a block picture
 * value, into the string keys that name its artwork animation and frames. Init-only properties
 * carry the statue's grey-out event, boss area, defeated-boss flags, shades, eye and colour
 * effect.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

public sealed partial class TourianStatueAnimationDefinition : IStateGraphNode
{
    /// <summary>
    /// Maps each statue to the artwork animation key that Animation reads, so every statue needs an
    /// entry here for its animation to be found.
    /// </summary>
    private static readonly IdentityTable<TourianStatue, string> AnimationKeys = new(new Dictionary<TourianStatue, string>
    {
        [TourianStatue.Phantoon] = "Phantoon statue",
        [TourianStatue.Ridley] = "Ridley statue",
        [TourianStatue.Kraid] = "Kraid statue",
        [TourianStatue.Draygon] = "Draygon statue"
    });

    /// <summary>
    /// Frame names within a statue's animation, looked up by Picture for each block picture state.
    /// </summary>
    private static readonly IdentityTable<TourianStatueBlockPicture, string> PictureKeys = new(new Dictionary<TourianStatueBlockPicture, string>
    {
        [TourianStatueBlockPicture.EyesBright] = "EyesBright",
        [TourianStatueBlockPicture.EyesDim] = "EyesDim",
        [TourianStatueBlockPicture.EyesDark] = "EyesDark",
        [TourianStatueBlockPicture.Released] = "Released"
    });

    /// <summary>
    /// Internal, so definitions are built only inside this assembly, and the required members make
    /// each initializer set every one of them.
    /// </summary>
    internal TourianStatueAnimationDefinition()
    {
    }

    public required TourianStatue Statue { get; init; }
    /// <summary>
    /// A new expression, so each read builds a fresh ArtworkAnimation from the key for Statue.
    /// </summary>
    public ArtworkAnimation Animation => new(AnimationKeys[Statue]);

    public required StoryEvent GreyEvent { get; init; }
    public required int FirstFrameDuration { get; init; }
    public required AreaId BossArea { get; init; }
    public required DefeatedBosses DefeatedBosses { get; init; }

    public ArtworkFrame Picture(TourianStatueBlockPicture picture) => new(Animation, PictureKeys[picture]);

    public required PictureShade ClearedShade { get; init; }
    public required TourianStatueEye Eye { get; init; }
    public required ColourEffectId ColourEffect { get; init; }
    /// <summary>
    /// Required but nullable: each definition must set this explicitly, either to a sprite or to
    /// null.
    /// </summary>
    public required TourianSpriteStatue? GreyedSprite { get; init; }
    public required PictureShade GreyShade { get; init; }
}
