/*
 * Holds one room state's settings as an immutable record that is also a node in a state graph. Its
 * properties are declared explicitly so that the constructor can check the name and substitute a
 * default setup behaviour.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.Xray;

namespace SuperMetroid.Core.World.RoomStates;

public sealed partial record RoomStateSettings(
    string Name,
    RoomLevelId Level,
    RoomGraphicsSet GraphicsSet,
    RoomMusic Music,
    RoomFxSelection Fx,
    RoomEnemyPopulationDefinition EnemyPopulation,
    BackgroundScrollModes BackgroundScrollModes,
    RoomScrollDefinition Scroll,
    XrayRoomOverlayDefinition XrayOverlay,
    RoomMainBehavior MainBehavior,
    RoomObjectPopulation ObjectPopulation,
    LibraryBackground? Background = null,
    RoomSetupBehavior? SetupBehavior = null) : IStateGraphNode
{
    /// <summary>
    /// The constructor passes Name through Ensure.NotNull, but a with expression or an init
    /// assignment sets the property directly without that call.
    /// </summary>
    public string Name { get; init; } = Ensure.NotNull(Name);
    public RoomLevelId Level { get; init; } = Level;
    public RoomGraphicsSet GraphicsSet { get; init; } = GraphicsSet;
    public RoomMusic Music { get; init; } = Music;
    /// <summary>A state that names no setup behaviour runs none.</summary>
    public RoomSetupBehavior SetupBehavior { get; init; } = SetupBehavior ?? RoomSetupBehavior.None;
    /// <summary>
    /// This is not a constructor parameter, so it keeps its type's default unless it is set in an
    /// object initializer or with expression.
    /// </summary>
    public RoomTurningFloor TurningFloor { get; init; }
}
