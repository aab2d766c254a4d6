/*
 * Bundles seven required, init-only values that an enemy frame phase works from: background
 * scroll, player actions, room effects, time freeze, frame clock, sprite buffer and player frame
 * state.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record EnemyFramePhaseDependencies : IStateGraphNode
{
    public required BackgroundScrollState BackgroundScroll { get; init; }

    public required GameplayActionInput PlayerActions { get; init; }

    public required EnemyRoomEffects EnemyRoomEffects { get; init; }

    public required GameplayTimeFreeze Freeze { get; init; }

    public required FrameClock Clock { get; init; }

    public required SpriteFrameBuffer Sprites { get; init; }

    public required SamusFrameState Player { get; init; }
}
