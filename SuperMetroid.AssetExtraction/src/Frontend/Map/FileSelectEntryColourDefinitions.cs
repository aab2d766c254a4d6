/*
 * Declares two integer constants, visible only within this assembly.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal static partial class FileSelectEntryColourDefinitions
{
    public const int BlackColour = 0x0E;
    public const int BlackSets = 2;
}
