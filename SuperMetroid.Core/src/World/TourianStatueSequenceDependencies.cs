/*
 * Bundles four game-wide states into one record; each property is required and init-only, so
 * construction must set all four and none can be reassigned afterwards.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record TourianStatueSequenceDependencies : IStateGraphNode
{
   public required SamusFrameState Player { get; init; }
   public required SharedGameState System { get; init; }
   public required ActiveAssists Assists { get; init; }
   public required GameplayTimeFreeze Freeze { get; init; }
}
