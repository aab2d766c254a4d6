/*
 * Draws a beam hit burst. The sheet is chosen by the equipped beam combination, then a frame is
 * chosen by the picture id. The result is appended to the sprite buffer as a Samus-coloured draw
 * at the given screen origin.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

public readonly partial record struct SamusHitBurstArtwork(
  ProjectileDrawArtwork Sheets,
  SamusBeamCombination EquippedBeams)
{
  internal void Draw(
    SpriteFrameBuffer sprites,
    ProjectileSpriteId picture,
    Offset16<ScreenPixels> origin)
  {
    Ensure.NotNull(sprites, nameof(sprites));

    // Because the sheet depends on the equipped beams, the same picture id can resolve to
    // different artwork.
    SpriteSheetFrame frame = Sheets.SheetOf(EquippedBeams)
      .Frame(ProjectileSheetFrames.HitBurstFrame(picture));
    // The hit-burst source kind tags this draw apart from other projectile sprites.
    sprites.Add(new SamusColouredDraw(
      new SpriteSource(SpriteSourceKind.SamusHitBurst),
      frame,
      origin));
  }
}
