namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core;

/// <summary>
/// One health band's wound (Oblaria.asm's table at $A5D575 and its variants): the health
/// below which Ridley falls into the band, and the band itself.
/// </summary>
internal readonly partial record struct NorfairRidleyWoundBand(
    int HealthBelow,
    NorfairRidleyHealthBand Band);
