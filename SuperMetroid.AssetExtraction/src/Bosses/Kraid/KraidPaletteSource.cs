namespace SuperMetroid.AssetExtraction.Bosses.Kraid;

/// <summary>
/// Identifies where one Kraid room palette colour comes from.
/// </summary>
public enum KraidPaletteSource
{
   /// <summary>
   /// The room backdrop colour.
   /// </summary>
   RoomBackdrop,

   /// <summary>
   /// The initial target palette.
   /// </summary>
   InitialTarget,

   /// <summary>
   /// The health-dependent palette.
   /// </summary>
   Health,

   /// <summary>
   /// The secondary palette.
   /// </summary>
   Secondary,

   /// <summary>
   /// The death animation's arm palette.
   /// </summary>
   DeathArm,
}
