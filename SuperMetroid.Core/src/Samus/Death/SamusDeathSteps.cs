using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// The Samus-specific death colour definitions: one death shade per explosion picture and one
/// colour per whiteout shade.
/// </summary>
public sealed partial class SamusDeathSteps
{
    private readonly Dictionary<SamusDeathExplosionFrame, SamusDeathShade> explosionShades;
    private readonly Dictionary<SamusWhiteoutShade, RgbColor> whiteout;

    public SamusDeathSteps(
        IReadOnlyDictionary<SamusDeathExplosionFrame, SamusDeathShade> explosionShades,
        IReadOnlyDictionary<SamusWhiteoutShade, RgbColor> whiteout)
    {
        Ensure.NotNull(explosionShades);
        Ensure.NotNull(whiteout);

        // Equal count plus every distinct picture present means the keys are exactly those
        // pictures, so extra keys are rejected. Repeats in Explosion are tolerated: five listed
        // pictures with one repeated need exactly four keys.
        if (explosionShades.Count !=
                SamusDeathSheetDefinitions.Explosion.Distinct().Count() ||
            SamusDeathSheetDefinitions.Explosion.Any(frame => !explosionShades.ContainsKey(frame)))
        {
            throw new InvalidDataException(
                "Samus's death explosion names one death shade per explosion picture.");
        }

        // Same exact-key rule: all 22 whiteout shades and no others.
        if (whiteout.Count != SamusWhiteoutShade.All.Count ||
            SamusWhiteoutShade.All.Any(shade => !whiteout.ContainsKey(shade)))
        {
            throw new InvalidDataException(
                "Samus's death whiteout holds one colour per whiteout shade.");
        }

        // Copied only after both checks, so later changes to the caller's dictionaries cannot
        // affect the lookups.
        this.explosionShades = new Dictionary<SamusDeathExplosionFrame, SamusDeathShade>(
            explosionShades);
        this.whiteout = new Dictionary<SamusWhiteoutShade, RgbColor>(whiteout);
    }

    /// <summary>The shade from which an explosion picture's colour index is recoloured.</summary>
    public SamusDeathShade ExplosionShade(SamusDeathExplosionFrame frame)
        => explosionShades[frame];

    /// <summary>The explicit object colour at a whiteout shade.</summary>
    public RgbColor WhiteoutColour(SamusWhiteoutShade shade)
        => whiteout[shade];
}
