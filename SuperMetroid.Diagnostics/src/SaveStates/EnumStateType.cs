using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>Saves and restores one enum type by naming a member.</summary>
/// <remarks>A number would name whatever member happens to have that value today.</remarks>
/// <typeparam name="TEnum">The enum type.</typeparam>
internal sealed class EnumStateType<TEnum> : StateGraphType, IPackedEnumType where TEnum : struct, Enum
{
    /// <summary>The name the type is saved under.</summary>
    StateGraphName stateName;
    /// <summary>Whether members may be combinations of other members.</summary>
    bool flags;
    /// <summary>Each value's saved member name, made on first use.</summary>
    ConcurrentDictionary<TEnum, string>? memberNames;
    /// <summary>Each read member name's value, made on first use.</summary>
    ConcurrentDictionary<string, TEnum>? decoded;

    /// <inheritdoc />
    internal override bool ReachesObjects => false;
    public EnumStateType(StateGraphTypes types, StateGraphName name, bool flags) : base(typeof(TEnum), types)
    {
        stateName = name;
        this.flags = flags;
    }

    /// <inheritdoc />
    protected override string Named() => Types.Format(stateName);

    /// <summary>The member name a value is saved as.</summary>
    internal string MemberName(TEnum value)
    {
        // The cache is made on first use. Made keeps one instance under concurrent first calls.
        ConcurrentDictionary<TEnum, string> names = memberNames ?? Made(ref memberNames, new());
        // ToString gives the member name, a comma-joined list for combined flags, or digits for an
        // undefined value.
        return names.TryGetValue(value, out string? name) ? name : names.GetOrAdd(value,
            static member => member.ToString());
    }

    /// <summary>Installs a cache once, so concurrent first uses share one instance.</summary>
    static TCache Made<TCache>(ref TCache? field, TCache made) where TCache : class
        => Interlocked.CompareExchange(ref field, made, null) ?? made;

    /// <summary>Every bit still meaning a member of this build.</summary>
    static ulong DefinedBits()
    {
        ulong bits = 0;
        // ORs every member's bits. With members 1, 2 and 4 the result is 7.
        foreach (TEnum member in Enum.GetValues<TEnum>()) bits |= Bits(member);
        return bits;
    }

    /// <inheritdoc />
    internal override void Write(GraphWriter writer, object value)
    {
        writer.Kind(PayloadKind.EnumName);
        writer.WriteName(MemberName((TEnum)value));
    }

    /// <inheritdoc />
    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != PayloadKind.EnumName) throw UnexpectedKind(kind);
        // Inside struct elements a zero value is accepted even if no member is zero.
        return Decode(reader.ReadName(), reader.InStructElements);
    }

    /// <summary>A member name's value, which one read serves many times.</summary>
    internal TEnum Decode(string text, bool zeroStorageSlot)
    {
        ConcurrentDictionary<string, TEnum> values = decoded ?? Made(ref decoded, new(StringComparer.Ordinal));
        // Only names that passed validation are cached, so a hit skips the checks.
        if (values.TryGetValue(text, out TEnum known)) return known;
        // Matching is case-sensitive. Enum.TryParse also accepts digits and comma lists, which the
        // checks below then vet.
        if (!Enum.TryParse(text, false, out TEnum value))
        {
            throw new InvalidDataException($"Debugger state {Name} value '{text}' names no member of this build.");
        }
        // Signed values are reinterpreted, not sign-extended: an sbyte of -1 gives 0xFF.
        ulong bits = Bits(value);
        if (zeroStorageSlot && bits == 0) return value;
        // A flags value passes if every set bit belongs to some member; with members 1, 2 and 4, 5
        // passes and 8 fails. Otherwise the value must equal a member.
        if (!(flags ? (bits & ~DefinedBits()) == 0 : Enum.IsDefined(value)))
        {
            throw new InvalidDataException(
                $"Debugger state {Name} value '{text}' is not a {(flags ? "combination of defined flags" : "defined member")}.");
        }
        values.TryAdd(text, value);
        return value;
    }

    /// <inheritdoc />
    internal override void WritePacked(PackedWriter writer, object value) => writer.WriteEnum((TEnum)value);

    /// <inheritdoc />
    internal override object ReadPacked(PackedReader reader) => reader.ReadEnum<TEnum>();

    /// <summary>Reads the member names that a packed section numbers its values by.</summary>
    public IPackedEnumTable ReadTable(GraphReader reader)
    {
        PackedEnumTable<TEnum> table = new(this);
        int count = reader.ReadLength("packed enum member");
        // Table entries accept zero, as struct slots do.
        for (int i = 0; i < count; i++) table.Add(Decode(reader.ReadName(), true));
        return table;
    }

    /// <summary>A value's underlying bits, widened.</summary>
    static ulong Bits(TEnum value) => Unsafe.SizeOf<TEnum>() switch
    {
        1 => Unsafe.As<TEnum, byte>(ref value),
        2 => Unsafe.As<TEnum, ushort>(ref value),
        4 => Unsafe.As<TEnum, uint>(ref value),
        _ => Unsafe.As<TEnum, ulong>(ref value),
    };
}
