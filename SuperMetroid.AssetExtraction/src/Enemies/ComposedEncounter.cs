/*
 * Names ten composed encounters, then adds alias names that reuse their values, and lists four
 * pieces of unplaced enemy artwork.
 */
namespace SuperMetroid.AssetExtraction.Enemies;
internal enum ComposedEncounter
{
    DraygonEvirs, Gunship, Crocomire, BombTorizo, GoldenTorizo, CeresEscape, CeresElevatorDoor, MotherBrain, RidleyStatue, PhantoonStatue,
    Draygon = DraygonEvirs,
    Ceres = CeresElevatorDoor,
    /// <summary>
    /// All seven MotherBrain aliases share MotherBrain's value, so comparing or switching on them
    /// cannot tell one phase from another.
    /// </summary>
    MotherBrainPhaseOne = MotherBrain,
    MotherBrainPhaseTwo = MotherBrain,
    MotherBrainPhaseThreeIntroduction = MotherBrain,
    MotherBrainPhaseFour = MotherBrain,
    MotherBrainWaterDoor = MotherBrain,
    MotherBrainHandBeam = MotherBrain,
    MotherBrainClimactic = MotherBrain,
    Ridley = RidleyStatue,
    Phantoon = PhantoonStatue,
}
internal enum UnplacedEnemyArtwork { Stoke, DeadSidehopperLivingTiles, TourianStatueGhosts, CeresDoors }
