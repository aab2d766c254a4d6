/*
 * Exposes the sprite sheet that projectile drawing uses for a given beam combination, looked up in
 * the held sheets.
 */
#nullable enable annotations

namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;

public readonly partial record struct ProjectileDrawArtwork(
    ProjectileSheets Sheets) : IStateGraphNode
{
    public SpriteSheet SheetOf(SamusBeamCombination beams)
    {
        return Sheets.For(beams);
    }
}
