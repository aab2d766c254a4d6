/*
 * Models what each library has reported for a requested sound. A single acknowledgement is in one
 * of three states: none (the default value), a reported request, or music loading. The per-library
 * struct stores those values in a ByLibrary table from SoundAcceptanceClock and passes indexing,
 * equality, hashing and text to that table.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

/// Represents what a library has reported for one musical intention during
/// the acceptance interval.
public readonly partial record struct SoundAcknowledgement<TSound>
    where TSound : IEquatable<TSound>
{
    private readonly Report reported;
    private SoundAcknowledgement(Report reported) => this.reported = reported;

    /// <summary>
    /// A null request gives the default value, which is none, not a report holding null.
    /// </summary>
    public static SoundAcknowledgement<TSound> Of(RequestedSound<TSound>? request) =>
        request is RequestedSound<TSound> value
            ? new SoundAcknowledgement<TSound>(new SoundReport(value))
            : default;

    /// Music-loading acknowledgement for a library that does not have the
    /// requested audio resident.
    public static SoundAcknowledgement<TSound> MusicLoading { get; } =
        new SoundAcknowledgement<TSound>(new MusicLoadingReport());

    /// <summary>
    /// Null for both none and music loading, so callers use IsMusicLoading to tell those two apart.
    /// </summary>
    private RequestedSound<TSound>? Request => reported is SoundReport sound ? sound.Sound : null;

    private bool IsMusicLoading => reported is MusicLoadingReport;

    public bool IsNone => !IsMusicLoading && Request is null;

    /// <summary>
    /// Music loading acknowledges nothing, not even null. None acknowledges only a null request,
    /// because Equals(null, null) is true.
    /// </summary>
    public bool Acknowledges(RequestedSound<TSound>? request) =>
        !IsMusicLoading && Equals(Request, request);

    /// <summary>
    /// Music loading is checked first, because its Request is also null and would otherwise print
    /// as "none".
    /// </summary>
    public override string ToString() =>
        IsMusicLoading
            ? "music loading"
            : Request?.Sound.ToString() ?? "none";

    private abstract partial record Report;
    private sealed partial record SoundReport(RequestedSound<TSound> Sound) : Report;

    private sealed partial record MusicLoadingReport : Report;
}

/// One acknowledgement per library.
public readonly partial struct SoundAcknowledgements<TLibrary, TSound> : IEquatable<SoundAcknowledgements<TLibrary, TSound>>
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    private readonly SoundAcceptanceClock<TLibrary, TSound>.ByLibrary<SoundAcknowledgement<TSound>> byLibrary;

    public SoundAcknowledgements(
        ImmutableArray<TLibrary> libraries,
        Func<TLibrary, SoundAcknowledgement<TSound>> acknowledgementOf)
    {
        // The table is built once here from the given libraries and function.
        byLibrary = new SoundAcceptanceClock<TLibrary, TSound>
            .ByLibrary<SoundAcknowledgement<TSound>>(libraries, acknowledgementOf);
    }

    public SoundAcknowledgement<TSound> this[TLibrary library] => byLibrary[library];

    /// <summary>
    /// Equality and the hash code below both come from the wrapped table, so they stay consistent.
    /// </summary>
    public bool Equals(SoundAcknowledgements<TLibrary, TSound> other) => byLibrary.Equals(other.byLibrary);

    public override bool Equals(object? obj) =>
        obj is SoundAcknowledgements<TLibrary, TSound> other && Equals(other);

    public override int GetHashCode() => byLibrary.GetHashCode();

    public override string ToString() => byLibrary.ToString();
}
