namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>An enum's members in the order of their values, the order the cartridge's tables list them in.</summary>
internal static class EnumOrder
{
    /// <summary>Every declared member of <typeparamref name="TEnum"/>, lowest value first, each once.</summary>
    internal static IReadOnlyList<TEnum> Values<TEnum>() where TEnum : struct, Enum =>
        [.. Enum.GetValues<TEnum>().Distinct()];
}
