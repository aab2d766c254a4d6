/*
 * Holds Mother Brain's body and back-leg colour rows, each keyed by health band; the internal
 * constructor sets both once and they are readonly afterwards.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain;
using Core = SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

public sealed partial class MotherBrainHealthPalettePresentation
{
    internal readonly InstalledKeyedColourRows<MotherBrainHealthBand> body, backLegs;

    internal MotherBrainHealthPalettePresentation(
        InstalledKeyedColourRows<MotherBrainHealthBand> body,
        InstalledKeyedColourRows<MotherBrainHealthBand> backLegs)
    {
        this.body = body;
        this.backLegs = backLegs;
    }
}
