namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>
/// Distinguishes the sprite sheets of the Mother Brain artwork.
/// </summary>
public enum MotherBrainSpriteSheet
{
   /// <summary>
   /// The legs.
   /// </summary>
   Legs = 0,

   /// <summary>
   /// The Baby Metroid.
   /// </summary>
   BabyMetroid = 1,

   /// <summary>
   /// The attack.
   /// </summary>
   Attack = 2,

   /// <summary>
   /// The exploded door.
   /// </summary>
   ExplodedDoor = 3,

   /// <summary>
   /// The corpse.
   /// </summary>
   Corpse = 4,

   /// <summary>
   /// The escape timer.
   /// </summary>
   EscapeTimer = 5,

   /// <summary>
   /// The escape text.
   /// </summary>
   EscapeText = 6,
}

/// <summary>
/// Selects the colour target of the Baby Metroid sheet.
/// </summary>
public enum BabyMetroidColorTarget
{
   /// <summary>
   /// The sidehopper's colours.
   /// </summary>
   Sidehopper = 0,

   /// <summary>
   /// The Baby Metroid's colours.
   /// </summary>
   BabyMetroid = 1,

   /// <summary>
   /// The dead sidehopper's colours.
   /// </summary>
   DeadSidehopper = 2,
}
