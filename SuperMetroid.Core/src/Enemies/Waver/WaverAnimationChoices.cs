/*
 * Maps a Waver's facing to its steady or spinning segment, and tells whether a segment spins,
 * using three lookup tables that are built on first use and then reused.
 */
namespace SuperMetroid.Core.Enemies.Waver;
using SuperMetroid.Core.Spatial;

internal static partial class WaverAnimationChoices
{
  /// <summary>
  /// These backing fields stay null until their property below first runs; each is then filled once
  /// by ??= and kept.
  /// </summary>
  private static IdentityTable<HorizontalDirection, WaverSegment>? _steady;
  private static IdentityTable<WaverSegment, bool>? _isSpin;
  private static IdentityTable<HorizontalDirection, WaverSegment>? _spinning;

  private static IdentityTable<HorizontalDirection, WaverSegment> SteadyByFacing =>
    _steady ??= new IdentityTable<HorizontalDirection, WaverSegment>(
      new Dictionary<HorizontalDirection, WaverSegment>
      {
        [HorizontalDirection.Left] = WaverSegment.SteadyFacingLeft,
        [HorizontalDirection.Right] = WaverSegment.SteadyFacingRight,
      }
    );

  /// <summary>
  /// Looks up the steady segment for a facing: Right gives SteadyFacingRight.
  /// </summary>
  internal static WaverSegment Steady(HorizontalDirection facing) => SteadyByFacing[facing];

  private static IdentityTable<WaverSegment, bool> IsSpinByAnimation =>
    _isSpin ??= new IdentityTable<WaverSegment, bool>(
      new Dictionary<WaverSegment, bool>
      {
        [WaverSegment.SpinningFacingLeft] = true,
        [WaverSegment.SpinningFacingRight] = true,
        [WaverSegment.SteadyFacingLeft] = false,
        [WaverSegment.SteadyFacingRight] = false,
      }
    );

  /// <summary>
  /// True only for the two spinning segments; both steady segments are listed as false.
  /// </summary>
  internal static bool IsSpin(WaverSegment animation) => IsSpinByAnimation[animation];

  private static IdentityTable<HorizontalDirection, WaverSegment> SpinningByFacing =>
    _spinning ??= new IdentityTable<HorizontalDirection, WaverSegment>(
      new Dictionary<HorizontalDirection, WaverSegment>
      {
        [HorizontalDirection.Left] = WaverSegment.SpinningFacingLeft,
        [HorizontalDirection.Right] = WaverSegment.SpinningFacingRight,
      }
    );

  /// <summary>
  /// Does what Steady does, but for spinning segments: Left gives SpinningFacingLeft.
  /// </summary>
  internal static WaverSegment Spinning(HorizontalDirection facing) => SpinningByFacing[facing];
}
