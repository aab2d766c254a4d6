namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// Names the commands of the escape sequence's typewriter text.
/// </summary>
internal enum EscapeTypewriterCommand
{
   /// <summary>
   /// Ends the text.
   /// </summary>
   End = 0,

   /// <summary>
   /// Starts a line.
   /// </summary>
   LineStart = 1,
}
