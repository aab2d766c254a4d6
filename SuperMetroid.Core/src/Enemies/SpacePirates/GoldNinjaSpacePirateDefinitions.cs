namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>Intrinsic constants for the gold ninja pirate variant.</summary>
internal static partial class GoldNinjaSpacePirateDefinitions
{
    /// <summary>Number of scattered drops.</summary>
    internal const int DropScatterCount = 5;
}
