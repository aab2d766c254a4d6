/*
 * Holds the loop Y distance constants for the normal, wide and very wide patterns.
 */
namespace SuperMetroid.Core.Enemies.Choot;

internal static partial class ChootPatternDefinitions
{
    internal const int NormalLoopYDistance = 30;
    internal const int WideLoopYDistance = 28;
    internal const int VeryWideLoopYDistance = 32;
}
