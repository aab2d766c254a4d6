/*
 * Five bomb-spread launch definitions, ordered left to right around a centre. Each left entry
 * mirrors its right partner's horizontal velocity and matches its vertical velocity and leading
 * number. The centre has no horizontal speed and the strongest vertical velocity of minus one and
 * a half pixels.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class SamusBombSpreadLaunchDefinitions
{
  /// <summary>
  /// Outer bombs move a whole pixel sideways with no vertical velocity.
  /// </summary>
  internal static BombSpreadLaunchDefinition FarLeft { get; } = new(
    120,
    SignedSixteenSixteen.FromWholePixels(-1),
    SignedSixteenSixteen.Zero);

  internal static BombSpreadLaunchDefinition NearLeft { get; } = new(
    110,
    SignedSixteenSixteen.FromPixelFraction(-1, 2),
    SignedSixteenSixteen.FromWholePixels(-1));

  internal static BombSpreadLaunchDefinition Centre { get; } = new(
    100,
    SignedSixteenSixteen.Zero,
    SignedSixteenSixteen.FromPixelFraction(-3, 2));

  internal static BombSpreadLaunchDefinition NearRight { get; } = new(
    110,
    SignedSixteenSixteen.FromPixelFraction(1, 2),
    SignedSixteenSixteen.FromWholePixels(-1));

  internal static BombSpreadLaunchDefinition FarRight { get; } = new(
    120,
    SignedSixteenSixteen.FromWholePixels(1),
    SignedSixteenSixteen.Zero);

  /// <summary>
  /// Static initializers run in textual order, so the five instances above already exist when this
  /// list is built, ordered from most negative to most positive horizontal velocity.
  /// </summary>
  internal static IReadOnlyList<BombSpreadLaunchDefinition> LeftToRight { get; } =
  [
    FarLeft,
    NearLeft,
    Centre,
    NearRight,
    FarRight,
  ];
}
