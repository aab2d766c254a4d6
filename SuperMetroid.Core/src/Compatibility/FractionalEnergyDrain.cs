using System.Globalization;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The part of an energy drain that has not reached a whole counted unit yet.
/// </summary>
public readonly partial record struct FractionalEnergyDrain : IStateGraphNode
{
    private const int PartsPerEnergy = 0x10000;

    private readonly int heldOver;

    /// <summary>
    /// Every instance, including each result of After, is checked to lie in 0 to 65535; default,
    /// used by Start, holds 0.
    /// </summary>
    private FractionalEnergyDrain(int heldOver) => this.heldOver = Ensure.BetweenInclusive(0, 65535, heldOver, nameof(heldOver));

    /// <summary>The parts of a unit held over, between 0 and 65535.</summary>
    public int HeldOver => heldOver;

    /// <summary>The empty drain: no part of an energy unit accrued yet.</summary>
    public static FractionalEnergyDrain Start => default;

    /// <summary>Whether a drain of this many 65536ths of an energy unit exceeds what is held over.</summary>
    public bool TakesEnergy(int fraction) => Ensure.BetweenInclusive(0, 65535, fraction, nameof(fraction)) > HeldOver;

    /// <summary>The running total left after the drain.</summary>
    public FractionalEnergyDrain After(int fraction) =>
        new(WrappingCounter.SubtractCount(HeldOver, fraction));

    /// <summary>
    /// Invariant culture keeps the saved text the same under every locale.
    /// </summary>
    public override string ToString() => HeldOver.ToString(CultureInfo.InvariantCulture);
}
