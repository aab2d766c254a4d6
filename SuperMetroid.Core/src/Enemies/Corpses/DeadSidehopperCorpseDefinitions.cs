/*
 * Declares the row count constant for dead Sidehopper corpse definitions.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Corpses;

internal static partial class DeadSidehopperCorpseDefinitions
{
    internal const int RowCount = 40;
}
