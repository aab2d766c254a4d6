/*
 * Holds a Dachora's spawn-time facing and role, which DachoraEntity's settings constructor passes
 * with the place to DachoraBehavior.InitializeDachora.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal sealed partial record DachoraSpawnSettings : EnemySpawnSettings
{
    public DachoraSpawnSettings(HorizontalDirection Facing, DachoraRole Role)
    {
        this.Facing = Facing;
        this.Role = Role;
    }

    public HorizontalDirection Facing { get; init; }

    public DachoraRole Role { get; init; }

    /// <summary>
    /// Allows positional deconstruction into (facing, role).
    /// </summary>
    public void Deconstruct(out HorizontalDirection Facing, out DachoraRole Role)
    {
        Facing = this.Facing;
        Role = this.Role;
    }
}
