/*
 * Gives each sound of three sound effect libraries a fixed ushort constant, with one nested static
 * class per library. The two hex digits after "Sound" in each name give that sound's number within
 * its library, and the rest of the name, where present, describes it. The classes hold only
 * compile-time constants, so they carry no state and need no call order. In every class the values
 * rise strictly as the hex number rises, no value repeats, and the value ranges of the three
 * classes do not overlap.
 */
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class SpcSoundStreamDefinitions
{
    /// <summary>
    /// Holds 66 constants, numbered 01 through 42 hex with none skipped, whose values run from
    /// 11121 to 12607. A changed value keeps the ascending order only if it stays between its
    /// neighbours; for example, Sound0E must stay above 11595 and below 11615.
    /// </summary>
    internal static class Library1
    {
        internal const ushort Sound01PowerBombExplosion = 11121;
        /// <summary>
        /// Sits 8 below the next constant (11183 to 11191), the same spacing found after each
        /// Silence entry in the other two classes.
        /// </summary>
        internal const ushort Sound02Silence = 11183;
        internal const ushort Sound03Missile = 11191;
        internal const ushort Sound04SuperMissile = 11204;
        internal const ushort Sound05GrappleStart = 11217;
        internal const ushort Sound06Grappling = 11260;
        internal const ushort Sound07GrappleEnd = 11311;
        internal const ushort Sound08ChargingBeam = 11319;
        /// <summary>
        /// The step from Sound08 at 11319 to this value is 200, the widest gap between neighbours
        /// in this class.
        /// </summary>
        internal const ushort Sound09XRay = 11519;
        internal const ushort Sound0AXRayEnd = 11538;
        internal const ushort Sound0BUnchargedPowerBeam = 11546;
        internal const ushort Sound0CUnchargedIceBeam = 11559;
        internal const ushort Sound0DUnchargedWaveBeam = 11595;
        internal const ushort Sound0EUnchargedIceWaveBeam = 11613;
        /// <summary>
        /// Only 2 above Sound0E (11613 to 11615), the narrowest spacing in the class, which recurs
        /// at several other entries such as Sound11 through Sound16.
        /// </summary>
        internal const ushort Sound0FUnchargedSpazerBeam = 11615;
        internal const ushort Sound10UnchargedSpazerIceBeam = 11638;
        internal const ushort Sound11UnchargedSpazerIceWaveBeam = 11669;
        internal const ushort Sound12UnchargedSpazerWaveBeam = 11671;
        internal const ushort Sound13UnchargedPlasmaBeam = 11673;
        internal const ushort Sound14UnchargedPlasmaIceBeam = 11686;
        internal const ushort Sound15UnchargedPlasmaIceWaveBeam = 11688;
        internal const ushort Sound16UnchargedPlasmaWaveBeam = 11690;
        internal const ushort Sound17ChargedPowerBeam = 11692;
        internal const ushort Sound18ChargedIceBeam = 11720;
        internal const ushort Sound19ChargedWaveBeam = 11751;
        internal const ushort Sound1AChargedIceWaveBeam = 11774;
        internal const ushort Sound1BChargedSpazerBeam = 11776;
        internal const ushort Sound1CChargedSpazerIceBeam = 11799;
        internal const ushort Sound1DChargedSpazerIceWaveBeam = 11801;
        internal const ushort Sound1EChargedSpazerWaveBeam = 11803;
        internal const ushort Sound1FChargedPlasmaBeamHyperBeam = 11805;
        internal const ushort Sound20ChargedPlasmaIceBeam = 11828;
        internal const ushort Sound21ChargedPlasmaIceWaveBeam = 11830;
        internal const ushort Sound22ChargedPlasmaWaveBeam = 11832;
        internal const ushort Sound23IceSBA = 11834;
        internal const ushort Sound24IceSBAEnd = 11880;
        internal const ushort Sound25SpazerSBA = 11951;
        internal const ushort Sound26SpazerSBAEnd = 11984;
        internal const ushort Sound27PlasmaSBA = 12022;
        internal const ushort Sound28WaveSBA = 12076;
        internal const ushort Sound29WaveSBAEnd = 12087;
        internal const ushort Sound2ASelectedSaveFile = 12095;
        /// <summary>
        /// The three Empty entries sit evenly 3 apart (12103, 12106, 12109) and the last is 3 below
        /// Sound2E at 12112; Sound3AEmpty keeps the same 3-step spacing to 12411.
        /// </summary>
        internal const ushort Sound2BEmpty = 12103;
        internal const ushort Sound2CEmpty = 12106;
        internal const ushort Sound2DEmpty = 12109;
        internal const ushort Sound2ESaving = 12112;
        /// <summary>
        /// Follows Sound2E after a step of 96 (12112 to 12208).
        /// </summary>
        internal const ushort Sound2FUnderwaterSpaceJumpWithoutGravitySuit = 12208;
        internal const ushort Sound30ResumedSpinJump = 12216;
        internal const ushort Sound31SpinJump = 12227;
        internal const ushort Sound32SpinJumpEnd = 12253;
        internal const ushort Sound33ScrewAttack = 12261;
        internal const ushort Sound34ScrewAttackEnd = 12352;
        internal const ushort Sound35SamusDamaged = 12360;
        internal const ushort Sound36ScrollingMap = 12373;
        internal const ushort Sound37ToggleReserveModeMovedCursor = 12381;
        internal const ushort Sound38PauseMenuTransitionToggledEquipment = 12389;
        internal const ushort Sound39SwitchHUDItem = 12400;
        internal const ushort Sound3AEmpty = 12408;
        internal const ushort Sound3BHexagonMapSquareMapTransition = 12411;
        internal const ushort Sound3CSquareMapHexagonMapTransition = 12427;
        internal const ushort Sound3DDudShot = 12443;
        internal const ushort Sound3ESpaceJump = 12456;
        internal const ushort Sound3FResumedSpaceJump = 12502;
        internal const ushort Sound40MotherBrainSRainbowBeam = 12513;
        internal const ushort Sound41ResumeChargingBeam = 12586;
        /// <summary>
        /// Carries only its number and no description; it is the last and highest constant of this
        /// class, and Library2 does not begin until 15025.
        /// </summary>
        internal const ushort Sound42 = 12607;
    }

    /// <summary>
    /// Holds 127 constants, numbered 01 through 7F hex with none skipped, whose values run from
    /// 15025 to 18062 in strictly ascending order.
    /// </summary>
    internal static class Library2
    {
        internal const ushort Sound01CollectedSmallHealthDrop = 15025;
        internal const ushort Sound02CollectedBigHealthDrop = 15043;
        internal const ushort Sound03CollectedMissileDrop = 15061;
        internal const ushort Sound04CollectedSuperMissileDrop = 15089;
        internal const ushort Sound05CollectedPowerBombDrop = 15091;
        internal const ushort Sound06BlockDestroyedByContactDamage = 15093;
        internal const ushort Sound07SuperMissileHitWall = 15116;
        internal const ushort Sound08BombExplosion = 15144;
        internal const ushort Sound09EnemyKilled = 15146;
        internal const ushort Sound0ABlockCrumbledOrDestroyedByShot = 15162;
        internal const ushort Sound0BEnemyKilledByContactDamage = 15170;
        internal const ushort Sound0CBeamHitWall = 15198;
        internal const ushort Sound0DSplashedIntoWater = 15219;
        internal const ushort Sound0ESplashedOutOfWater = 15237;
        internal const ushort Sound0FLowPitchedAirBubbles = 15250;
        internal const ushort Sound10LavaAcidDamagingSamus = 15273;
        internal const ushort Sound11HighPitchedAirBubbles = 15284;
        /// <summary>
        /// Sound12, Sound13 and Sound14 share one description but have distinct values (15297,
        /// 15335, 15368), so each must be picked by its number.
        /// </summary>
        internal const ushort Sound12PlaysAtRandomInHeatedRooms = 15297;
        internal const ushort Sound13PlaysAtRandomInHeatedRooms = 15335;
        internal const ushort Sound14PlaysAtRandomInHeatedRooms = 15368;
        internal const ushort Sound15MaridiaElevatube = 15411;
        /// <summary>
        /// Like many entries in this class, this one is named only by its number, and its value
        /// follows the same ascending order as the described ones.
        /// </summary>
        internal const ushort Sound16 = 15419;
        internal const ushort Sound17MorphBallEyeSRay = 15427;
        internal const ushort Sound18Beacon = 15446;
        internal const ushort Sound19 = 15504;
        internal const ushort Sound1AN00bTubeShattering = 15615;
        internal const ushort Sound1B = 15686;
        internal const ushort Sound1C = 15694;
        internal const ushort Sound1DDachoraCry = 15717;
        internal const ushort Sound1E = 15745;
        internal const ushort Sound1F = 15771;
        internal const ushort Sound20ShotFly = 15784;
        internal const ushort Sound21ShotSkreeWallNinjaSpacePirate = 15807;
        internal const ushort Sound22ShotPipeBugHighRisingSlowFallingEnemy = 15830;
        internal const ushort Sound23ShotSlugSidehopperZoomer = 15853;
        internal const ushort Sound24SmallExplosionEnemyDeath = 15876;
        internal const ushort Sound25CeresDoorExplosionAlsoUsedByMotherBrain = 15904;
        internal const ushort Sound26 = 15937;
        internal const ushort Sound27ShotTorizo = 15974;
        internal const ushort Sound28 = 16020;
        internal const ushort Sound29MotherBrainRisingIntoPhase2 = 16048;
        internal const ushort Sound2A = 16076;
        internal const ushort Sound2BRidleySFireballHitSurface = 16078;
        internal const ushort Sound2CShotSporeSpawn = 16131;
        internal const ushort Sound2D = 16152;
        internal const ushort Sound2E = 16160;
        internal const ushort Sound2FYappingMaw = 16196;
        internal const ushort Sound30ShotSuperDesgeega = 16222;
        internal const ushort Sound31BrinstarPlantChewing = 16245;
        internal const ushort Sound32EtecoonWallJump = 16258;
        internal const ushort Sound33EtecoonCry = 16266;
        internal const ushort Sound34SpikeShootingPlantSpikes = 16279;
        internal const ushort Sound35EtecoonSTheme = 16287;
        /// <summary>
        /// Comes 128 above Sound35 (16287 to 16415), one of the larger steps in this class.
        /// </summary>
        internal const ushort Sound36ShotRioSqueeptLavaSeahorse = 16415;
        internal const ushort Sound37RefillMapStationEngaged = 16438;
        internal const ushort Sound38RefillMapStationDisengaged = 16486;
        internal const ushort Sound39DachoraSpeedBooster = 16508;
        internal const ushort Sound3A = 16510;
        internal const ushort Sound3BDachoraShinespark = 16518;
        internal const ushort Sound3CDachoraShinesparkEnded = 16520;
        internal const ushort Sound3DDachoraStoredShinespark = 16522;
        internal const ushort Sound3EShotMaridiaSpikeyShellsNorfairErraticFireballRippedKamerMaridiaSnailYappingMawWreckedShipOrbs = 16524;
        internal const ushort Sound3F = 16542;
        internal const ushort Sound40 = 16550;
        internal const ushort Sound41 = 16561;
        internal const ushort Sound42 = 16564;
        internal const ushort Sound43 = 16572;
        internal const ushort Sound44 = 16590;
        internal const ushort Sound45TypewriterStrokeCeresSelfDestructSequence = 16593;
        internal const ushort Sound46 = 16606;
        internal const ushort Sound47ShotWaver = 16629;
        internal const ushort Sound48 = 16652;
        internal const ushort Sound49ShotFishCrabMaridiaRefillCandy = 16684;
        internal const ushort Sound4AShotMiniDraygon = 16707;
        internal const ushort Sound4B = 16730;
        internal const ushort Sound4CKiHunterEyeDoorAcidSpit = 16738;
        internal const ushort Sound4DGunshipHover = 16751;
        internal const ushort Sound4ECeresRidleyGetaway = 16809;
        internal const ushort Sound4F = 16839;
        internal const ushort Sound50 = 16857;
        internal const ushort Sound51ShotWreckedShipGhost = 16878;
        internal const ushort Sound52 = 16924;
        internal const ushort Sound53ShotMiniCrocomire = 16932;
        internal const ushort Sound54 = 16950;
        internal const ushort Sound55ShotBeetom = 16973;
        internal const ushort Sound56AcquiredSuit = 17000;
        internal const ushort Sound57ShotDoorGateWithDudShotShotReflec = 17032;
        internal const ushort Sound58ShotMochtroid = 17050;
        internal const ushort Sound59RidleySRoar = 17071;
        internal const ushort Sound5AShotMetroid = 17087;
        internal const ushort Sound5BSkreeLaunchesAttack = 17108;
        internal const ushort Sound5CSkreeHitsTheGround = 17110;
        internal const ushort Sound5DSidehopperJumped = 17150;
        internal const ushort Sound5ESidehopperLanded = 17168;
        internal const ushort Sound5FShotHoltzDesgeegaNorfairSlowFireballWalkingLavaSeahorseBotwoon = 17186;
        internal const ushort Sound60 = 17204;
        internal const ushort Sound61 = 17212;
        internal const ushort Sound62 = 17223;
        internal const ushort Sound63MotherBrainSKetchupBeam = 17234;
        internal const ushort Sound64 = 17345;
        internal const ushort Sound65 = 17356;
        internal const ushort Sound66ShotKiHunterWalkingSpacePirate = 17384;
        internal const ushort Sound67SpacePirateMotherBrainLaser = 17402;
        internal const ushort Sound68ShotWreckedShipRobot = 17442;
        internal const ushort Sound69ShotShaktool = 17455;
        internal const ushort Sound6AShotMaridiaFloater = 17473;
        internal const ushort Sound6B = 17475;
        internal const ushort Sound6C = 17478;
        internal const ushort Sound6DCeresTilesFallingFromCeiling = 17486;
        internal const ushort Sound6EShotMotherBrainPhase1 = 17519;
        internal const ushort Sound6FMotherBrainSCryLowPitch = 17535;
        internal const ushort Sound70 = 17551;
        /// <summary>
        /// Sits 8 below Sound72 (17564 to 17572), the same spacing as the other Silence entries.
        /// </summary>
        internal const ushort Sound71Silence = 17564;
        internal const ushort Sound72 = 17572;
        internal const ushort Sound73 = 17593;
        internal const ushort Sound74 = 17614;
        internal const ushort Sound75 = 17645;
        /// <summary>
        /// The step from Sound75 at 17645 to this value is 171, the widest gap between neighbours
        /// in this class, and Sound77 follows only 2 later at 17818.
        /// </summary>
        internal const ushort Sound76 = 17816;
        internal const ushort Sound77 = 17818;
        internal const ushort Sound78 = 17944;
        internal const ushort Sound79 = 17965;
        internal const ushort Sound7A = 17986;
        internal const ushort Sound7B = 18007;
        internal const ushort Sound7C = 18028;
        internal const ushort Sound7D = 18041;
        internal const ushort Sound7EMotherBrainSCryHighPitch = 18054;
        /// <summary>
        /// Last and highest constant of this class at 18062; Library3 begins at 20205.
        /// </summary>
        internal const ushort Sound7FMotherBrainChargingHerRainbow = 18062;
    }

    /// <summary>
    /// Holds 47 constants, numbered 01 through 2F hex with none skipped, whose values run from
    /// 20205 to 21259 in strictly ascending order.
    /// </summary>
    internal static class Library3
    {
        /// <summary>
        /// Sits 8 below Sound02 (20205 to 20213), the same spacing as Sound25, the other Silence
        /// entry in this class.
        /// </summary>
        internal const ushort Sound01Silence = 20205;
        internal const ushort Sound02LowHealthBeep = 20213;
        internal const ushort Sound03SpeedBooster = 20224;
        internal const ushort Sound04SamusLandedHard = 20299;
        internal const ushort Sound05SamusLandedWallJumped = 20315;
        internal const ushort Sound06SamusFootsteps = 20331;
        internal const ushort Sound07DoorOpened = 20339;
        internal const ushort Sound08DoorClosed = 20361;
        internal const ushort Sound09MissileDoorShotWithMissile = 20383;
        internal const ushort Sound0AEnemyFrozen = 20406;
        internal const ushort Sound0BElevator = 20449;
        internal const ushort Sound0CStoredShinespark = 20471;
        internal const ushort Sound0DTypewriterStrokeIntro = 20479;
        internal const ushort Sound0EGateOpeningClosing = 20492;
        internal const ushort Sound0FShinespark = 20551;
        /// <summary>
        /// The step from Sound0F at 20551 to this value is 97, the widest gap between neighbours in
        /// this class.
        /// </summary>
        internal const ushort Sound10ShinesparkEnded = 20648;
        internal const ushort Sound11 = 20676;
        /// <summary>
        /// Each Empty entry in this class except the last sits 3 below the next constant: 20689 to
        /// 20692 here, then 20853 to 20856, 20872 to 20875 and 20989 to 20992.
        /// </summary>
        internal const ushort Sound12Empty = 20689;
        internal const ushort Sound13MotherBrainSProjectileHitsSurface = 20692;
        internal const ushort Sound14GunshipElevatorActivated = 20720;
        internal const ushort Sound15GunshipElevatorDeactivated = 20762;
        internal const ushort Sound16 = 20784;
        internal const ushort Sound17MotherBrainSBlueRings = 20802;
        internal const ushort Sound18Empty = 20853;
        internal const ushort Sound19 = 20856;
        internal const ushort Sound1AEmpty = 20872;
        internal const ushort Sound1B = 20875;
        internal const ushort Sound1C = 20921;
        internal const ushort Sound1D = 20929;
        internal const ushort Sound1EEarthquakeKraid = 20948;
        internal const ushort Sound1F = 20976;
        internal const ushort Sound20Empty = 20989;
        internal const ushort Sound21RidleyWhipsItsTail = 20992;
        internal const ushort Sound22 = 21000;
        internal const ushort Sound23BabyMetroidHighCry = 21033;
        internal const ushort Sound24BabyMetroidCryCeres = 21041;
        /// <summary>
        /// Like Sound01Silence, it sits 8 below the next constant (21049 to 21057).
        /// </summary>
        internal const ushort Sound25SilenceClearSpeedBoosterElevatorSound = 21049;
        internal const ushort Sound26BabyMetroidHitchedCry = 21057;
        internal const ushort Sound27BabyMetroidLowCry = 21070;
        internal const ushort Sound28 = 21078;
        internal const ushort Sound29PhantoonRelated = 21111;
        internal const ushort Sound2APauseMenuAmbientBeep = 21139;
        internal const ushort Sound2B = 21157;
        internal const ushort Sound2CCeresDoorOpening = 21168;
        internal const ushort Sound2DGainingLosingIncrementalHealth = 21190;
        internal const ushort Sound2EMotherBrainSGlassShattering = 21233;
        /// <summary>
        /// The last and highest constant of all three classes at 21259, and, unlike the other Empty
        /// entries, it has no following neighbour to be spaced against.
        /// </summary>
        internal const ushort Sound2FEmpty = 21259;
    }
}
