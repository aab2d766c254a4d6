/*
 * Represents the liquid surface Samus can be in as a closed set of cases: water, lava or acid,
 * each with a validated surface line, or the shared None case.
 */
#nullable enable
namespace SuperMetroid.Core.Samus.Movement;

using SuperMetroid.Core;

#pragma warning disable CA1724 // The names Water and LavaOrAcid refer to game environments and do not conflict with BCL types.
public abstract partial record SamusLiquidSurface
{
    /// <summary>
    /// The private constructor lets only the nested records derive, which keeps the set of cases
    /// closed.
    /// </summary>
    private SamusLiquidSurface()
    {
    }

    public static SamusLiquidSurface None { get; } = new NoSurface();

    public sealed partial record Water(int Line, bool IgnoredUntilEnabled) : SamusLiquidSurface
    {
        /// <summary>
        /// This redeclares the positional Line so that it passes through Ensure.AtLeastZero when
        /// the record is constructed.
        /// </summary>
        public int Line { get; } = Ensure.AtLeastZero(Line, nameof(Line));
    }

    public sealed partial record LavaOrAcid(int Line) : SamusLiquidSurface
    {
        public int Line { get; } = Ensure.AtLeastZero(Line, nameof(Line));
    }

    private sealed partial record NoSurface : SamusLiquidSurface
    {
    }
}
