namespace SuperMetroid.Core.Progression;

/// <summary>Small explicit checks and counts for the granted progression and ordinary equipment flag enumerations.</summary>
public static partial class SamusEquipmentFlagExtensions
{
    /// <summary>Return whether any bit selected by <paramref name="flags"/> is set in <paramref name="items"/>.</summary>
    public static bool HasAny(this SamusEquipmentFlags items, SamusEquipmentFlags flags) => (items & flags) != 0;

    /// <summary>Return whether any bit selected by <paramref name="flags"/> is set in <paramref name="beams"/>.</summary>
    public static bool HasAny(this SamusBeamFlags beams, SamusBeamFlags flags) => (beams & flags) != 0;

    /// <summary>Count the distinct ordinary granted equipment capabilities, excluding the explicit empty value.</summary>
    public static int Count(this SamusEquipmentFlags items) => Enum
        .GetValues<SamusEquipmentFlags>()
        .Count(item => item != SamusEquipmentFlags.None && items.HasAny(item));

    /// <summary>Count the distinct ordinary selected beam-special flags, excluding the explicit empty value.</summary>
    public static int Count(this SamusBeamFlags beams) => Enum
        .GetValues<SamusBeamFlags>()
        .Count(beam => beam != SamusBeamFlags.None && beams.HasAny(beam));
}
