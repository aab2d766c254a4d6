namespace SuperMetroid.Core.Enemies.SaveStation;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Core calling convention for Save Station electricity.
/// </summary>
[StateGraph(StateGraphMembers.FieldsAndProperties)]
internal sealed partial class SaveStationElectricity
{
    private readonly Projectiles.EnemyProjectileEngine _projectiles;

    /// <summary>
    /// Creates the electricity spawner on top of the enemy projectile engine.
    /// </summary>
    /// <param name="projectiles">Engine that allocates the electricity projectile.</param>
    internal SaveStationElectricity(Projectiles.EnemyProjectileEngine projectiles)
    {
        _projectiles = projectiles;
    }

    /// <summary>
    /// Populates a fresh engine effect with a pixel position derived from the trigger block.
    /// </summary>
    /// <param name="roomObjectBlock">Position of the parsed Save Station trigger, in room blocks.</param>
    internal void Spawn(Position16<RoomBlocks> roomObjectBlock)
    {
        // Allocation happens first because the position can only be set on an allocated
        // projectile.
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.SaveStationElectricity,
            Projectiles.EnemyProjectileBehavior.Still,
            SpriteGraphics.SharedStandard,
            new SaveStationElectricityAnimation());
        
        // A null result means no projectile was allocated; the effect is skipped and nothing else
        // changes.
        if (projectile == null)
            return;

        // The offset is added in room blocks before converting to pixels, so the effect always
        // sits a whole number of blocks from the trigger.
        projectile.Position = projectile.Position.WithWhole(
            RoomGridConversions.ToRoomPixels(roomObjectBlock + SaveStationElectricityDefinitions.BlocksFromTrigger));
    }
}
