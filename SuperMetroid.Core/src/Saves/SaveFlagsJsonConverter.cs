using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// Writes a <c>[Flags]</c> enum's combination of spoken names -- <c>Power</c>,
/// <c>Varia</c> -- and reads the same spelling back. A value no single member
/// spells is written as the named flags it holds, each part named from its
/// member's own spelling.
/// </summary>
/// <remarks>
/// Rides <see cref="SaveKeyJsonConverter{TEnum}" /> for the single-member
/// spellings and adds the comma-separated combinations on top.
/// </remarks>
internal sealed class SaveFlagsJsonConverter<TFlags> : SaveKeyJsonConverter<TFlags>
    where TFlags : struct, Enum
{
    private readonly TFlags[] flags;
    private readonly Func<TFlags, TFlags, TFlags> union;

    /// <param name="keys">The enum's installed keys, each member's spelling the written word.</param>
    /// <param name="order">The members in the order they are written.</param>
    /// <param name="union">The enum's combining operator.</param>
    public SaveFlagsJsonConverter(
        InstalledKeys<TFlags> keys,
        IReadOnlyList<TFlags> order,
        Func<TFlags, TFlags, TFlags> union) : base(keys)
    {
        // Copied, so later changes to the caller's list never change how values are written.
        flags = [.. Ensure.NotNull(order)];
        this.union = Ensure.NotNull(union);
    }

    private protected override string NameOf(TFlags value)
    {
        var member = MemberName(value);
        if (member != null)
        {
            return member;
        }

        // No member spells this exact value: spell it out as the named flags it
        // contains. Requiring their union to come back out rejects a value
        // naming a flag with no spelling at all.
        var parts = flags.Where(flag => value.HasFlag(flag)).ToArray();
        // For example, a value 0b101 with only 0b001 listed gives parts whose union is 0b001, not
        // 0b101, so it throws instead of dropping a bit.
        if (!EqualityComparer<TFlags>.Default.Equals(
                parts.Aggregate(default(TFlags), union), value))
        {
            throw new JsonException($"{value} holds a {typeof(TFlags).Name} flag no member names.");
        }

        // Parts follow the order given to the constructor, not the enum's declaration order.
        return string.Join(", ", parts.Select(MemberName));
    }

    private protected override TFlags Named(string text) =>
        text.Split(',')
            .Select(part =>
            {
                // Whitespace around each comma is ignored, so "Power,Varia" reads the same as the
                // written "Power, Varia".
                var trimmed = part.Trim();
                return TryMember(trimmed, out var flag)
                    ? flag
                    : throw new JsonException($"'{text}' names no {typeof(TFlags).Name}.");
            })
            .Aggregate(default(TFlags), union!);
}
