/*
 * Builds the single read-only table that maps each of the three ending rewards to its definition,
 * and registers that table, together with its key enum and dictionary type, with the state graph
 * as a named catalog.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;
internal static partial class EndingRewardDefinitions {
  internal static void __StateRegister(IStateGraphRegistry __registry) {
    if (!__registry.Begin(typeof(EndingRewardDefinitions))) return;
    __registry.Name(typeof(EndingRewardDefinitions), new( "SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions" ) );
    // Registers the key enum and the dictionary type so that the Rewards map can be written and
    // read.
    __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingReward>(new( "SuperMetroid.Core.Frontend.Ending.EndingReward" ), false);
    __registry.Map<global::SuperMetroid.Core.Frontend.Ending.EndingReward, global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition>();
    __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingReward>(new( "SuperMetroid.Core.Frontend.Ending.EndingReward" ), false);
    __registry.Map<global::SuperMetroid.Core.Frontend.Ending.EndingReward, global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition>();
    // Exposes Rewards through a delegate, so the catalog obtains the table by calling it rather
    // than holding a value taken at registration.
    __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions), new( "SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions" ), new global::SuperMetroid.Core.StateGraphCatalogMember(nameof(Rewards), () => Rewards));
  }
  /// <summary>
  /// Keys are the three rewards. Suitless has one reveal fade and a null jump head; Helmetless has
  /// two fades, so CrossfadesReveal is true; Armored has an empty fade list, so CrossfadesReveal
  /// returns false. Helmetless and Armored share the suited sheet, the body and arm gesture actors,
  /// and the jump body.
  /// </summary>
  internal static readonly IReadOnlyDictionary<EndingReward, EndingRewardDefinition> Rewards =
    new Dictionary<EndingReward, EndingRewardDefinition> {
      [EndingReward.Suitless] = new(
        EndingRewardDress.Suitless,
        SpriteSheetId.EndingSuitlessRewardSprites,
        [EndingFade.SuitlessSamus],
        EndingActorDefinitions.SuitlessRewardIdle,
        [ EndingRewardActor.SuitlessUpper, EndingRewardActor.SuitlessLower ],
        null,
        EndingRewardActor.JumpSuitlessBody),
      [EndingReward.Helmetless] = new(
        EndingRewardDress.Suited,
        SpriteSheetId.EndingSuitedRewardSprites,
        [ EndingFade.SuitlessSamus, EndingFade.SuitedSamus ],
        EndingActorDefinitions.HelmetlessRewardIdle,
        [ EndingRewardActor.HelmetlessHead, EndingRewardActor.SuitedBody, EndingRewardActor.SuitedArm ],
        new( EndingRewardActor.JumpHelmetlessHead, EndingRewardJumpDefinitions.HelmetlessHeadReadied, EndingRewardJumpDefinitions.HelmetlessHeadLaunched ),
        EndingRewardActor.JumpSuitedBody),
      [EndingReward.Armored] = new(
        EndingRewardDress.Suited,
        SpriteSheetId.EndingSuitedRewardSprites,
        [],
        EndingActorDefinitions.ArmoredRewardIdle,
        [ EndingRewardActor.HelmetedHead, EndingRewardActor.SuitedBody, EndingRewardActor.SuitedArm ],
        new( EndingRewardActor.JumpHelmetedHead, EndingRewardJumpDefinitions.HelmetedHeadReadied, EndingRewardJumpDefinitions.HelmetedHeadLaunched ),
        EndingRewardActor.JumpSuitedBody)
    };
  /// <summary>
  /// Static field initializers run in textual order, so Mark runs during type initialization only
  /// after Rewards above has been built.
  /// </summary>
  private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EndingRewardDefinitions));
}
