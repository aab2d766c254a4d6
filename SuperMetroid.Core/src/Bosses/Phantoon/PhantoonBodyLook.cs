/*
 * Names the look the Phantoon body shows: black, white, faded out, or a look tied to a health
 * band. Each look carries a string key that identifies it.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

public readonly partial record struct PhantoonBodyLook
{
    private readonly PhantoonBodyLookKind _kind;
    private readonly PhantoonHealthBand? _band;

    private PhantoonBodyLook(
        PhantoonBodyLookKind kind,
        PhantoonHealthBand? band,
        string key)
    {
        _kind = kind;
        _band = band;
        Key = key;
    }

    public PhantoonBodyLookKind Kind => _kind;
    public PhantoonHealthBand? Band => _band;
    /// <summary>
    /// Each read of these properties builds a new value. Because this is a record struct, two Black
    /// values still compare equal field by field.
    /// </summary>
    public static PhantoonBodyLook Black => new(
        PhantoonBodyLookKind.Black, null, "black");
    public static PhantoonBodyLook White => new(
        PhantoonBodyLookKind.White, null, "white");
    public static PhantoonBodyLook FadedOut => new(
        PhantoonBodyLookKind.FadedOut, null, "fadedout");
    /// <summary>
    /// The key is built from the band, so a band keyed "2" gives "health-2". The band passes
    /// Ensure.NotNull before its key is read.
    /// </summary>
    public static PhantoonBodyLook Health(PhantoonHealthBand band) => new(
        PhantoonBodyLookKind.Health, Ensure.NotNull(band),
        $"health-{band.Key}");
    public string Key { get; }
}
