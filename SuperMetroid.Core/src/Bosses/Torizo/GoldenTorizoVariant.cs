/*
 * Supplies the Golden Torizo's own start, walking, death arena, artwork, colouring, code and
 * first-attack tables to the shared Torizo variant, and makes landing continue straight into a
 * given animation.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;

internal sealed partial class GoldenTorizoVariant : TorizoVariant {
  /// <summary>
  /// Named arguments bind each golden table to its base parameter by name, so their order here does
  /// not matter.
  /// </summary>
  public GoldenTorizoVariant()
    : base(
        start: TorizoInitializationDefinitions.Golden,
        walker: TorizoWalkerDefinitions.GoldenTorizo,
        dropArena: TorizoDeathDefinitions.GoldenTorizoArena,
        artwork: EncounterArtwork.GoldenTorizo,
        statueColouring: TorizoLookKind.GoldenInitial,
        secretCode: GoldenTorizoCodeDefinitions.Code,
        firstAttackMissiles: TorizoDecisionDefinitions.GoldenFirstAttackMissiles) {
  }

  /// <summary>
  /// After landing, the walk continues straight into the given alternate animation.
  /// </summary>
  internal override AnimationContinuation<TorizoBodySegment>? WalkOnFromLanding(
      TorizoAnimation alternate) => TorizoAnimations.ContinueWith(alternate);
}
