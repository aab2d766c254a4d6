using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The scene state a rendered frame's framebuffer is derived from: the room effect blend,
/// the scrolling sky, the rendered room, and the boss the presentation is latched on.
///
/// <para>
/// Immutable. A shell latches the scene on a change and re-renders from the latch, so every dependency
/// protects the latch against future mutation of anything it was captured from. The room is the frozen
/// <see cref="RoomDefinition"/> snapshot — never the live room an area viewport's background-event ticks
/// still mutate — so a detached framebuffer never shows post-trigger room state.
/// </para>
///
/// <para>
/// The effect blend and the room are state-graph children of the latch; the scrolling sky and the boss are
/// stored as plain values.
/// </para>
/// </summary>
public readonly partial record struct GameplayLatchedScene(
    RoomEffectBlend? Blend,
    LatchedScrollingSky? ScrollingSky,
    RoomDefinition Room,
    AreaBoss? Boss);
