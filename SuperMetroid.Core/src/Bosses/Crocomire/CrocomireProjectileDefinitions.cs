using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Source-authored Crocomire projectile ballistics.</summary>
public static partial class CrocomireProjectileDefinitions
{
    /// <summary>The single acceleration speed and the number of shots in one volley.</summary>
    public const int VolleySpeed = 4, VolleyShotCount = 9;

    /// <summary>AI instruction 15 transposes only this signed block's horizontal distance.</summary>
    public const int AimReachLeft = 64;

    /// <summary>The eight words terminating the captured horizontal speed table.</summary>
    public static ImmutableArray<int> AuthoredGradients { get; } =
        [0, 0x20, -0x10, 0, 0x20, -0x10, 0, 0x20];
}
