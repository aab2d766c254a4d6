namespace SuperMetroid.Core.Bosses.Torizo;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Golden Torizo health bands, highest-first: unhurt at full health, then
/// successively worse, down to nearly dead at zero. Each band maps a
/// threshold to its key; a health value belongs to the
/// first (highest) band it reaches, so 0 is nearly-dead.
/// </summary>
public sealed partial class GoldenTorizoHealthBand {
  internal GoldenTorizoHealthBand(int minimumHealth, string key) {
    this.MinimumHealth = minimumHealth;
    this.Key = key;
  }

  public int MinimumHealth { get; }
  public string Key { get; }

  /// <summary>
  /// Bands are tested highest-first, so 9000 maps to hurt (at least 8192, below 10240). Negative
  /// health matches no band, and First then throws.
  /// </summary>
  internal static GoldenTorizoHealthBand Of(int health) =>
    GoldenTorizoHealthBandDefinitions.HighestFirst.First(band => health >= band.MinimumHealth);

  public override string ToString() => this.Key;
}

/// <summary>
/// Catalog members are named types, so these singletons live on the named
/// definitions type the catalog persists.
/// </summary>
public static partial class GoldenTorizoHealthBandDefinitions {
  /// <summary>
  /// Thresholds step down by 2048. Health of 12288 or more is unhurt. HighestFirst must stay in
  /// descending order, or First returns a lower band too early.
  /// </summary>
  public static GoldenTorizoHealthBand Unhurt { get; } =
    new(12288, "unhurt");

  public static GoldenTorizoHealthBand Grazed { get; } =
    new(10240, "grazed");

  public static GoldenTorizoHealthBand Hurt { get; } =
    new(8192, "hurt");

  public static GoldenTorizoHealthBand Wounded { get; } =
    new(6144, "wounded");

  public static GoldenTorizoHealthBand BadlyWounded { get; } =
    new(4096, "badly-wounded");

  public static GoldenTorizoHealthBand GravelyWounded { get; } =
    new(2048, "gravely-wounded");

  public static GoldenTorizoHealthBand NearlyDead { get; } =
    new(0, "nearly-dead");

  /// <summary>Highest threshold first — the order health bands are tested.</summary>
  public static IReadOnlyList<GoldenTorizoHealthBand> HighestFirst { get; } = [
    Unhurt, Grazed, Hurt, Wounded, BadlyWounded, GravelyWounded, NearlyDead,
  ];
}
