using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Morph Ball bomb placement, cooldown, fuse and explosion constants.</summary>
public static partial class MorphBallBombDefinitions
{
    /// <summary>Number of bombs that may be placed.</summary>
    public const int PlaceCount = 5;

    /// <summary>Cooldown in updates after placing a normal bomb.</summary>
    public const int NormalBombCooldown = 16;

    /// <summary>Cooldown in updates after placing a power bomb.</summary>
    public const int PowerBombCooldown = 40;

    /// <summary>Initial fuse timer of a placed bomb.</summary>
    public const int InitialBombTimer = 60;

    /// <summary>Updates after which a held down charge times out.</summary>
    public const int DownChargeTimeoutUpdates = 192;

    /// <summary>Cooldown in updates applied by a reservation.</summary>
    internal const int ReservationCooldownUpdates = 1;

    /// <summary>Down-charge updates per pixel of launch.</summary>
    public const int DownChargeUpdatesPerLaunchPixel = 64;

    /// <summary>Number of explosions in a bomb jump.</summary>
    public const int BombJumpExplosionCount = 8;

    /// <summary>Block offsets hit by a bomb explosion: centre, up, right, left and down.</summary>
    public static IReadOnlyList<Offset16<RoomBlocks>> ExplosionCross { get; } =
    [
        new Offset16<RoomBlocks>(0, 0),
        new Offset16<RoomBlocks>(0, -1),
        new Offset16<RoomBlocks>(1, 0),
        new Offset16<RoomBlocks>(-1, 0),
        new Offset16<RoomBlocks>(0, 1),
    ];
}
