/*
 * An internal contract for the Ceres encounter. It exposes a read-write escape status, resolves
 * Ridley projectile hits from Samus's projectiles and bombs into an int, offers two baby step
 * hooks, and provides two camera-relative sprite publishers. A getaway-room main step receives
 * Samus, the floor and the frame counter.
 */
namespace SuperMetroid.Core.Enemies;

internal interface ICeresEncounter
{
    CeresEscapeStatus CeresStatus { get; set; }
    int ResolveCeresRidleyProjectileHits(
        Samus.Projectiles.SamusProjectileSystem projectiles,
        Samus.Projectiles.SamusBombProjectileSystem samusBombs);
    void StepCeresBabyWithEnemyPass();
    void StepCeresBabyAfterActors();
    void PublishCeresBaby(
        Assets.SpriteFrameBuffer sprites,
        Spatial.Position16<Spatial.RoomPixels> camera);
    void PublishRidleyRoomDoorOverlay(
        Assets.SpriteFrameBuffer sprites,
        Spatial.Position16<Spatial.RoomPixels> camera);
    void RunCeresRidleyGetawayRoomMain(
        Samus.SamusState samus,
        Rooms.Backgrounds.RoomFloor floor,
        int frameCounter);
}
