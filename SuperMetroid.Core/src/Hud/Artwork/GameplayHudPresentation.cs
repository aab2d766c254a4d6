/*
 * Turns a validated HUD layout into placed images, pairing each chosen image with a screen
 * position from the layout parts. The constructor checks the parts before any lookup. Counters
 * share a helper that splits a number into fixed-width decimal digits spaced 8 pixels apart, left
 * to right. Minimap cells land on an 8-pixel grid measured from the minimap anchor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud.Artwork;

public sealed partial class GameplayHudPresentation : IStateGraphNode {

    private readonly GameplayHudPresentationParts parts;
    private readonly IdentityTable<HudIcon, HudIconPlacement> icons;

    internal GameplayHudPresentation(GameplayHudPresentationParts parts) {
        this.parts = Ensure.NotNull(parts);
        // Only counts are compared, so a layout with too few or too many tank corners or icon
        // entries is rejected here.
        if (parts.EnergyTankCorners.Length != 14 ||
            parts.Icons.Count != Enum.GetValues<HudIcon>().Length) {
            throw new ArgumentException("The gameplay HUD's layout does not place each of its elements.", nameof(parts));
        }
        this.icons = new IdentityTable<HudIcon, HudIconPlacement>(parts.Icons);
    }

    public static PlacedHudImage TopRow =>
        new PlacedHudImage(HudTopRowImage.Instance, Position16<ScreenPixels>.Zero);

    public static PlacedHudImage Template =>
        new PlacedHudImage(HudTemplateImage.Instance, new(0, 8));

    public PlacedHudImage? Icon(HudIcon icon, bool added, HudIconShade? shade) {
        HudIconPlacement placement = this.icons[icon];
        // An icon shows over the template only when it has been added and its placement allows it;
        // otherwise it is obscured.
        HudIconCover cover = added && placement.ShowsOverTemplate
            ? HudIconCover.ShownOverTemplate
            : HudIconCover.Obscured;
        // An obscured icon with no shade yields null, so nothing is drawn for it.
        return cover is HudIconCover.ShownOverTemplate || shade is not null
            ? new PlacedHudImage(new HudIconImage(icon, cover, shade), placement.Anchor)
            : null;
    }

    /// <summary>
    /// The index must be 0 to 13, one per stored corner.
    /// </summary>
    public PlacedHudImage EnergyTank(int tank, HudEnergyTank shown) =>
        new PlacedHudImage(new HudEnergyTankImage(shown),
            this.parts.EnergyTankCorners[Ensure.BetweenInclusive(0, 13, tank, nameof(tank))]);

    /// <summary>
    /// Always two digits: remainder 57 gives 5 at the health anchor and 7 eight pixels right;
    /// hundreds are dropped.
    /// </summary>
    public IEnumerable<PlacedHudImage> EnergyCount(int remainder) =>
        Digits(remainder, this.parts.HealthAnchor, 2)
            .Select(digit => new PlacedHudImage(new HudEnergyDigitImage(digit.Numeral), digit.Corner));

    public IEnumerable<PlacedHudImage> Ammo(HudAmmoCounter counter, int value) {
        HudAmmoField field = this.parts.AmmoFields[counter];
        // The value goes through HudShown before splitting, and the field decides how many digits
        // appear.
        return Digits(SuperMetroid.Core.Compatibility.CountsRunBelowZero.HudShown(value), field.Anchor, field.Digits)
            .Select(digit => new PlacedHudImage(new HudAmmoDigitImage(digit.Numeral), digit.Corner));
    }

    public PlacedHudImage AutoReserve(HudReserveIndicator indicator) =>
        new PlacedHudImage(new HudReserveIndicatorImage(indicator), this.parts.AutoReserveCorner);

    public PlacedHudImage MinimapCell(Position16<MapTiles> output, MinimapCell cell) {
        if (!GameplayHudDefinitions.MinimapSize.Contains(output)) {
            throw new ArgumentOutOfRangeException(nameof(output));
        }
        HudImage image = Ensure.NotNull(cell) switch {
            MinimapHiddenCell _ => HudMinimapHiddenImage.Instance,
            MinimapMapCell mapCell => HudMinimapCellImage.Of(mapCell),
            _ => throw new ArgumentOutOfRangeException(nameof(cell), cell, "Undefined minimap cell.")
        };
        // Cell (3, 2) is placed at the minimap anchor plus (24, 16) pixels.
        return new PlacedHudImage(image, this.parts.MinimapAnchor + new Offset16<ScreenPixels>(output.X * 8, output.Y * 8));
    }

    /// <summary>
    /// With value 305 and count 3, the divisor starts at 100 and yields 3, then 0, then 5; higher
    /// digits beyond count are discarded.
    /// </summary>
    private static IEnumerable<HudDigitPlacement> Digits(int value, Position16<ScreenPixels> anchor, int count) {
        int divisor = 1;
        for (int skipped = 1; skipped < count; skipped++) {
            divisor *= 10;
        }
        for (int digit = 0; digit < count; digit++) {
            yield return new HudDigitPlacement(
                value / divisor % 10,
                anchor + new Offset16<ScreenPixels>(digit * 8, 0));
            divisor /= 10;
        }
    }
}

internal sealed partial record class GameplayHudPresentationParts : IStateGraphNode {

    /// <summary>
    /// Must hold fourteen entries, as the presentation's constructor requires.
    /// </summary>
    public required ImmutableArray<Position16<ScreenPixels>> EnergyTankCorners { get; init; }

    public required Position16<ScreenPixels> HealthAnchor { get; init; }

    public required IdentityTable<HudAmmoCounter, HudAmmoField> AmmoFields { get; init; }

    public required Position16<ScreenPixels> AutoReserveCorner { get; init; }

    public required ImmutableDictionary<HudIcon, HudIconPlacement> Icons { get; init; }

    public required Position16<ScreenPixels> MinimapAnchor { get; init; }
}
