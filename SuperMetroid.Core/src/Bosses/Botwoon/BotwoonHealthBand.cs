using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// One of Botwoon's health bands, linked to the band that follows it
/// in the order shown.
/// </summary>
public sealed partial class BotwoonHealthBand : IStateGraphNode
{
    /// <summary>
    /// The band passed as next must already exist, so the definitions declare bands lowest first.
    /// Static initializers run in textual order, and the lowest band gets no next.
    /// </summary>
    internal BotwoonHealthBand(int healthBelow, string key, BotwoonHealthBand next)
    {
        HealthBelow = healthBelow;
        Key = key;
        // After returns this, so stepping past the lowest band yields no band.
        Next = next;
    }

    /// <summary>
    /// The band that follows this one in the order shown.
    /// </summary>
    private BotwoonHealthBand Next { get; }

    /// <summary>
    /// The exclusive upper bound of health for this band.
    /// </summary>
    public int HealthBelow { get; }

    /// <summary>
    /// The band's key.
    /// </summary>
    public string Key { get; }

    /// <summary>
    /// The band shown after <paramref name="shown"/>: the first band in
    /// the order shown when none has been shown yet, otherwise the next.
    /// </summary>
    internal static BotwoonHealthBand After(BotwoonHealthBand? shown) =>
        shown is null ? BotwoonHealthBandDefinitions.InOrderShown[0] : shown.Next;

    /// <inheritdoc />
    public override string ToString() => Key;
}
