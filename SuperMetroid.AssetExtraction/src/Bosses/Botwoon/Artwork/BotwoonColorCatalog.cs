using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Botwoon;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;

/////<summary>The colors of each installed Botwoon palette row, by health band.</summary>
[StateGraph]
public sealed partial class BotwoonColorCatalog
{
	/// <summary>
	/// One row per health band, each of ColorsPerPalette colours.
	/// </summary>
	private readonly InstalledKeyedColourRows<BotwoonHealthBand> health;

	internal BotwoonColorCatalog(IReadOnlyDictionary<BotwoonHealthBand, RgbColor[]> health)
		=> this.health = new InstalledKeyedColourRows<BotwoonHealthBand>(health, BotwoonHealthBandDefinitions.InOrderShown, BotwoonColorFormat.ColorsPerPalette, "Botwoon health band");

	///<summary>One color of an installed Botwoon health band's row.</summary>
	public RgbColor HealthColor(BotwoonHealthBand band, int color) => health.Colour(band, color);
}
