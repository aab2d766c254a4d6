namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// Selects which timer skin's tile graphics are read.
/// </summary>
public enum EscapeTimerTilePage
{
   /// <summary>
   /// The first timer skin.
   /// </summary>
   First = 0,

   /// <summary>
   /// The second timer skin.
   /// </summary>
   Second = 1,
}
