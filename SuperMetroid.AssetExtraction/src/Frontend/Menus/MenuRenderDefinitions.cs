/*
 * Fixed object selection and palette numbers used for menu rendering.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Menus;

internal static partial class MenuRenderDefinitions
{
    internal const byte ObjectSelection = 3;
    internal const int ObjectPalette = 7;
}
