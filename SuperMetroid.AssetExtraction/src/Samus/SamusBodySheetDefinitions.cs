/*
 * Constants for the Samus body sheet: body character count, top-half columns and animation frames.
 */
namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusBodySheetDefinitions
{
    internal const int BodyCharacterCount = 32;
    internal const int TopHalfColumns = 8;
    internal const int AnimationFrames = 256;
}
