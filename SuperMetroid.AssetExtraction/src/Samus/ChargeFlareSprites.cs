/*
 * Loads the flare-ball compositions against the same definition list the extractor used, then
 * answers frame lookups by composition id. Instances can be created only through Load, because the
 * constructor is private.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Charged-beam flare-ball compositions from their separate manifest.</summary>
[StateGraph]
public sealed partial class ChargeFlareSprites
{
    internal readonly InstalledProjectileSprites sprites;

    private ChargeFlareSprites(InstalledProjectileSprites sprites) => this.sprites = sprites;

    [StateGraphConstructor(StateConstructorAccess.Public)]
    public static ChargeFlareSprites Load(Stream json) =>
        new(InstalledProjectileSprites.LoadFrames(json, ChargeFlareSpriteDefinitions.All));

    /// <summary>
    /// The lookup is delegated entirely to the loaded projectile sprite set.
    /// </summary>
    public SpriteFrame Frame(ProjectileSpriteId composition) => sprites.Frame(composition);
}
