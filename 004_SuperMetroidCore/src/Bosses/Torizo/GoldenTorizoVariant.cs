namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;

internal sealed partial class GoldenTorizoVariant : TorizoVariant {
  public GoldenTorizoVariant()
    : base(
        initialization: TorizoInitializationDefinitions.Golden,
        walker: TorizoWalkerDefinitions.GoldenTorizo,
        death: TorizoDeathDefinitions.GoldenTorizoArena,
        art: EncounterArtwork.GoldenTorizo,
        lookKind: TorizoLookKind.GoldenInitial,
        code: GoldenTorizoCodeDefinitions.Code,
        startHealth: 32) {
  }

  /// <summary>
  /// After landing, the walk continues straight into the given alternate animation.
  /// </summary>
  internal override AnimationContinuation<TorizoBodySegment>? WalkOnFromLanding(
      TorizoAnimation alternate) => TorizoAnimations.ContinueWith(alternate);
}
