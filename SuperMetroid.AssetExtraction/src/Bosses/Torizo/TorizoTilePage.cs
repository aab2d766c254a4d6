namespace SuperMetroid.AssetExtraction.Bosses.Torizo;

/// <summary>
/// Names the Torizo's tile pages.
/// </summary>
internal enum TorizoTilePage
{
   /// <summary>
   /// The shared death page.
   /// </summary>
   SharedDeath = 0,

   /// <summary>
   /// The statue crumble page.
   /// </summary>
   StatueCrumble = 1,

   /// <summary>
   /// The left attack page.
   /// </summary>
   LeftAttack = 2,

   /// <summary>
   /// The right attack page.
   /// </summary>
   RightAttack = 3,

   /// <summary>
   /// The golden awakening page.
   /// </summary>
   GoldenAwakening = 4,

   /// <summary>
   /// The golden left attack page.
   /// </summary>
   GoldenLeftAttack = 5,

   /// <summary>
   /// The golden right attack page.
   /// </summary>
   GoldenRightAttack = 6,

   /// <summary>
   /// The Chozo debris page.
   /// </summary>
   ChozoDebris = 7,
}
