namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal static class FileSelectEntryColourDefinitions
{
    public const int BlackColour = 0x0E;
    public const int BlackSets = 2;
}
