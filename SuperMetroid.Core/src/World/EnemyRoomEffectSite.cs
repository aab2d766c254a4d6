using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

/// <summary>
/// The room-object, FX, colour-effect and enemy systems the active room passes to
/// an enemy, together with the room's level data, scroll grid, area and Samus.
/// Part of the state graph, so a state restore redirects it.
/// </summary>
internal readonly partial record struct EnemyRoomEffectSite : SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Record-struct equality compares these eight fields, so two sites are equal only when every
    /// system and value matches.
    /// </summary>
    private readonly RoomLevelData level;
    private readonly RoomScrollGrid scrolls;
    private readonly AreaId area;
    private readonly RoomObjectSystem roomObjects;
    private readonly RoomFxOverlayState fxOverlay;
    private readonly ColourEffectSystem colourEffects;
    private readonly RoomEnemySystem enemies;
    private readonly SamusState samus;

    /// <summary>
    /// Builds the site for a live room's systems. Throws on a null [samus].
    /// </summary>
    internal static EnemyRoomEffectSite Of(RoomScope room, SamusState samus)
    {
        // Every required member must be set in the initializer, so a site built anywhere else must
        // also set all eight. Only samus is null-checked here; the room's members are taken as the
        // scope holds them.
        return new EnemyRoomEffectSite
        {
            Level = room.LevelData,
            Scrolls = room.Camera.Scrolls,
            Area = room.Room.Area,
            RoomObjects = room.RoomObjects,
            FxOverlay = room.FxOverlay,
            ColourEffects = room.ColourEffects,
            Enemies = room.Enemies,
            Samus = Ensure.NotNull(samus, nameof(samus)),
        };
    }

    /// <summary>The room's level data.</summary>
    internal required RoomLevelData Level
    {
        get => level;
        // Init-only on a readonly struct, so a site never changes once built; another room needs a
        // new site from Of.
        init => level = value;
    }

    /// <summary>The room's scroll grid.</summary>
    internal required RoomScrollGrid Scrolls
    {
        get => scrolls;
        init => scrolls = value;
    }

    /// <summary>The current area.</summary>
    internal required AreaId Area
    {
        get => area;
        init => area = value;
    }

    /// <summary>The room-object system.</summary>
    internal required RoomObjectSystem RoomObjects
    {
        get => roomObjects;
        init => roomObjects = value;
    }

    /// <summary>Where the per-room BG3 FX overlay lands.</summary>
    internal required RoomFxOverlayState FxOverlay
    {
        get => fxOverlay;
        init => fxOverlay = value;
    }

    /// <summary>The room's colour-effect system.</summary>
    internal required ColourEffectSystem ColourEffects
    {
        get => colourEffects;
        init => colourEffects = value;
    }

    /// <summary>The room's live enemies.</summary>
    internal required RoomEnemySystem Enemies
    {
        get => enemies;
        init => enemies = value;
    }

    /// <summary>Samus.</summary>
    internal required SamusState Samus
    {
        get => samus;
        init => samus = value;
    }
}
