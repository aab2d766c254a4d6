namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Distinguishes the colours a sprite image's pixel indices refer to.
/// </summary>
public enum SpriteImageColours
{
   /// <summary>
   /// The sprite's own colours.
   /// </summary>
   Sprite,

   /// <summary>
   /// The background's colours.
   /// </summary>
   Background,

   /// <summary>
   /// The two-bits-per-pixel background's colours.
   /// </summary>
   TwoBppBackground,

   /// <summary>
   /// The full palette.
   /// </summary>
   FullPalette,

   /// <summary>
   /// The sprite's own colours, which its four-bit characters name.
   /// </summary>
   FourBppSprite = Sprite,

   /// <summary>
   /// The background's colours, which its four-bit characters name.
   /// </summary>
   FourBppBackground = Background,
}
