/*
 * Routes Ceres Ridley calls to four collaborators given at construction: projectile hits and the
 * baby scene go to the Ridley behavior, the door overlay goes to the door behavior, the getaway
 * room step goes to the escape, and escape status goes to the encounter. Beyond these references
 * the class keeps no state of its own.
 */
using System.Text.Json;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Areas.Ceres;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresEncounter : ICeresEncounter
{
    private RidleyEncounter encounter;
    private CeresRidleyBehavior ceresRidley;
    private CeresEscape escape;
    private CeresDoorBehavior doors;

    public CeresEncounter(RidleyEncounter encounter, CeresRidleyBehavior ceresRidley, CeresEscape escape, CeresDoorBehavior doors)
    {
        this.encounter = encounter;
        this.ceresRidley = ceresRidley;
        this.escape = escape;
        this.doors = doors;
    }

    /// <summary>
    /// Reads and writes go straight through to the encounter, so this class keeps no copy that
    /// could drift.
    /// </summary>
    public CeresEscapeStatus CeresStatus
    {
        get => encounter.CeresStatus;
        set => encounter.CeresStatus = value;
    }

    public int ResolveCeresRidleyProjectileHits(SamusProjectileSystem projectiles, SamusBombProjectileSystem samusBombs) =>
        ceresRidley.Hits.ResolveCeresRidleyProjectileHits(projectiles, samusBombs);

    public void StepCeresBabyWithEnemyPass() =>
        ceresRidley.BabyScene.StepCeresBabyWithEnemyPass();

    public void StepCeresBabyAfterActors() =>
        ceresRidley.BabyScene.StepCeresBabyAfterActors();

    public void PublishCeresBaby(SpriteFrameBuffer sprites, Position16<RoomPixels> camera) =>
        ceresRidley.BabyScene.PublishCeresBaby(sprites, camera);

    public void PublishRidleyRoomDoorOverlay(SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
    {
        // The overlay is published only while the encounter holds a Ceres Ridley; otherwise
        // nothing is drawn.
        if (encounter.CeresRidley is not null)
            doors.PublishRidleyRoomDoorOverlay(sprites, camera);
    }

    public void RunCeresRidleyGetawayRoomMain(SamusState samus, RoomFloor floor, int frameCounter) =>
        escape.RunGetawayRoomMain(samus, floor, frameCounter);
}
