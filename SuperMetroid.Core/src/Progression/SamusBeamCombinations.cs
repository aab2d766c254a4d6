using System.Collections.Frozen;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// Beam combination identities and their exact, non-overlapping primitive component sets.
/// </summary>
public static partial class SamusBeamCombinations
{
    /// <summary>
    /// Charge is left out of this mask, so Of drops it and any other non-beam bit before the
    /// lookup. For example, Wave | Ice | Charge masks to Wave | Ice and resolves to IceWave.
    /// </summary>
    private const SamusBeamFlags AllBeams =
        SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma;

    /// <summary>
    /// The table lists all sixteen subsets of the four beams, each once. Every set must stay
    /// distinct, because CombinationOf is built by inverting this table and needs one combination
    /// per set.
    /// </summary>
    private static readonly IdentityTable<SamusBeamCombination, SamusBeamFlags> ComponentsOf = new(
        new Dictionary<SamusBeamCombination, SamusBeamFlags>
        {
            [SamusBeamCombination.Power] = SamusBeamFlags.None,
            [SamusBeamCombination.Wave] = SamusBeamFlags.Wave,
            [SamusBeamCombination.Ice] = SamusBeamFlags.Ice,
            [SamusBeamCombination.IceWave] = SamusBeamFlags.Wave | SamusBeamFlags.Ice,
            [SamusBeamCombination.Spazer] = SamusBeamFlags.Spazer,
            [SamusBeamCombination.SpazerWave] = SamusBeamFlags.Wave | SamusBeamFlags.Spazer,
            [SamusBeamCombination.SpazerIce] = SamusBeamFlags.Ice | SamusBeamFlags.Spazer,
            [SamusBeamCombination.SpazerIceWave] = SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer,
            [SamusBeamCombination.Plasma] = SamusBeamFlags.Plasma,
            [SamusBeamCombination.PlasmaWave] = SamusBeamFlags.Wave | SamusBeamFlags.Plasma,
            [SamusBeamCombination.PlasmaIce] = SamusBeamFlags.Ice | SamusBeamFlags.Plasma,
            [SamusBeamCombination.PlasmaIceWave] = SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Plasma,
            [SamusBeamCombination.SpazerPlasma] = SamusBeamFlags.Spazer | SamusBeamFlags.Plasma,
            [SamusBeamCombination.SpazerPlasmaWave] = SamusBeamFlags.Wave | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma,
            [SamusBeamCombination.SpazerPlasmaIce] = SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma,
            [SamusBeamCombination.SpazerPlasmaIceWave] =
                SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma,
        });

    /// <summary>
    /// This is the reverse of ComponentsOf, keyed by component set. Of only looks up sets already
    /// masked to AllBeams, and the table covers every such subset.
    /// </summary>
    private static readonly FrozenDictionary<SamusBeamFlags, SamusBeamCombination> CombinationOf = ComponentsOf
        .ToFrozenDictionary(entry => entry.Value, entry => entry.Key);

    /// <summary>Return the combination identity for the supplied primitive set, ignoring non-beam flags.</summary>
    public static SamusBeamCombination Of(SamusBeamFlags beams) => CombinationOf[beams & AllBeams];

    /// <summary>
    /// These members always read components through ComponentsOf, so the Has checks can never
    /// disagree with the table above.
    /// </summary>
    extension(SamusBeamCombination combination)
    {
        /// <summary>Get the exact, non-overlapping primitive set carried by a combination identity.</summary>
        public SamusBeamFlags Components => ComponentsOf[combination];

        /// <summary>Whether the combination includes the wave modifier.</summary>
        public bool HasWave => (combination.Components & SamusBeamFlags.Wave) != 0;

        /// <summary>Whether the combination includes the ice modifier.</summary>
        public bool HasIce => (combination.Components & SamusBeamFlags.Ice) != 0;

        /// <summary>Whether the combination includes the plasma modifier.</summary>
        public bool HasPlasma => (combination.Components & SamusBeamFlags.Plasma) != 0;

        /// <summary>Whether the combination includes the spazer modifier.</summary>
        public bool HasSpazer => (combination.Components & SamusBeamFlags.Spazer) != 0;

        /// <summary>Whether the combination contains the spazer+plasma pairing that cannot be equipped through ordinary beam switching.</summary>
        public bool PairsSpazerWithPlasma => combination.HasSpazer && combination.HasPlasma;

        /// <summary>Whether the combination's exhaustive component set contains every primitive beam.</summary>
        public bool HoldsEveryBeam => combination.Components == AllBeams;

        /// <summary>Whether the combination can be a current ordinary beam-switch equipment choice.</summary>
        public bool CanBeEquipped => !combination.PairsSpazerWithPlasma;
    }
}
