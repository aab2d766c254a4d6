/*
 * Holds the fixed enemy line-ups for Tourian rooms as read-only static properties, each built once
 * when the class is first initialised. A placed population pairs a name string with an ordered
 * list of RoomEnemyPlacement rows, and some also pass a RamTripwireByte. An empty population
 * carries only its name. Each row gives, in order, the enemy definition id, where it is placed,
 * how it reacts to contact, its processing flags, its presence rule, whether it collides by frame
 * hitboxes, and its type-specific spawn settings. Lists gathers every population into one array,
 * and nothing beyond construction runs here.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.Hoppers;
using SuperMetroid.Core.Enemies.Metroids;
using SuperMetroid.Core.Enemies.Shutters;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates
{
    /// <summary>
    /// Typed vanilla tile/door-derived enemy populations for Tourian rooms.
    /// Compose these from the generic enemy definitions; include mapped RAM-tripwire rows only in
    /// explicit static RAM population definitions.
    /// </summary>
    internal static partial class TourianRoomEnemyPopulationDefinitions
    {
        /// <summary>
        /// Thirteen rows: six wall-clinging pirates, then seven walking ones. The wall pirates
        /// alternate between x = 43 facing Left and x = 178 facing Right while y falls from 1232 to
        /// 344. The gaps between them are 168 (1232 to 1064), 288 (1064 to 776), then 144 three
        /// times. All six share fast laser and jump speeds and JumpSpan 132. The walking pirates
        /// all start facing Left and ignore shots. PatrolReach is 32 for (624,384), (464,384) and
        /// (320,512), and 16 for the other four. Every row sets CollidesByFrameHitboxes true and
        /// EnemyPresence.None. RamTripwireByte 13 is the largest value passed in this class.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition TourianEscape4 { get; } =
            new(
                "TourianEscape4",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(43, 1232)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(178, 1064)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Right, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(43, 776)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(178, 632)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Right, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(43, 488)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(178, 344)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Right, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 132)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(624, 384)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 32)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(464, 384)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 32)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(456, 720)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(320, 512)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 32)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(440, 944)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(360, 1280)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(632, 1104)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                ],
                RamTripwireByte: 13);

        /// <summary>
        /// An empty population takes only a name and no placement list at all. The string repeats
        /// the property name, as it does for every population in this class, so rename both
        /// together.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition MotherBrainSave { get; } = new("MotherBrainSave");

        /// <summary>
        /// Four Metroids, then four Rinkas. The Metroids share IceDamageToFreeze 5 and do not
        /// collide by frame hitboxes. Their y stays between 106 and 146 while x runs from 268 to
        /// 1197. The Rinkas use AtOwnPlacement rather than the SharingPoints form that only Mother
        /// Brain's room uses. They also carry RespawnsIfKilled, which in this class appears only on
        /// Rinka rows. These four Rinka rows are copied literally, not shared, into
        /// Metroids1WhenFirstMetroidHallCleared, so editing coordinates here leaves that list
        /// unchanged. RamTripwireByte is 4.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids1Default { get; } =
            new(
                "Metroids1Default",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(268, 106)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(637, 116)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(877, 146)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(1197, 140)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(40, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(536, 216)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1176, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1128, 216)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ],
                RamTripwireByte: 4);

        /// <summary>
        /// A single CorpseTorizo with EnemySpawnSettings.None. Its processing flags combine
        /// OffScreen with Animates, as the Baby Metroid, Mother Brain's two parts, the shutters and
        /// the elevator do; the other enemy rows here use Animates alone. No RamTripwireByte
        /// argument is given.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition DustTorizo { get; } =
            new(
                "DustTorizo",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseTorizo, EnemyPlacing.At(new Position16<RoomPixels>(288, 148)), EnemyContact.None, EnemyProcessing.OffScreen | EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, EnemySpawnSettings.None),
                ]);

        /// <summary>
        /// One BabyMetroid followed by ten corpses, eleven rows in all. Every corpse is
        /// SolidToSamus, like the shutters in TourianEscape1, while the live enemies use None. The
        /// two sidehopper corpses take DeadSidehopperSpawnSettings with different layouts:
        /// BabyMetroidVictim at (552,160) and AlreadyDead at (160,64). The zoomer, ripper and skree
        /// corpses instead take CorpseSpawnSettings wrapping an entry of
        /// DeadTourianCorpseDefinitions. Two zoomer corpses use ZoomerOnItsBack and one uses
        /// ZoomerUpright. The three skree corpses share y = 71 at x = 384, 608 and 896. No
        /// RamTripwireByte is passed.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition BigBoy { get; } =
            new(
                "BigBoy",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.BabyMetroid, EnemyPlacing.At(new Position16<RoomPixels>(384, 64)), EnemyContact.None, EnemyProcessing.OffScreen | EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, EnemySpawnSettings.None),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseSidehopper, EnemyPlacing.At(new Position16<RoomPixels>(552, 160)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new DeadSidehopperSpawnSettings(DeadSidehopperLayout.BabyMetroidVictim)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseSidehopper, EnemyPlacing.At(new Position16<RoomPixels>(160, 64)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new DeadSidehopperSpawnSettings(DeadSidehopperLayout.AlreadyDead)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseZoomer, EnemyPlacing.At(new Position16<RoomPixels>(240, 64)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.ZoomerOnItsBack)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseZoomer, EnemyPlacing.At(new Position16<RoomPixels>(664, 200)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.ZoomerUpright)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseZoomer, EnemyPlacing.At(new Position16<RoomPixels>(264, 54)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.ZoomerOnItsBack)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseRipper, EnemyPlacing.At(new Position16<RoomPixels>(800, 168)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.RipperLevel)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseRipper, EnemyPlacing.At(new Position16<RoomPixels>(194, 200)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.RipperTilted)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseSkree, EnemyPlacing.At(new Position16<RoomPixels>(896, 71)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.Skree)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseSkree, EnemyPlacing.At(new Position16<RoomPixels>(608, 71)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.Skree)),
                    new RoomEnemyPlacement(EnemyDefinitionId.CorpseSkree, EnemyPlacing.At(new Position16<RoomPixels>(384, 71)), EnemyContact.SolidToSamus, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new CorpseSpawnSettings(DeadTourianCorpseDefinitions.Skree)),
                ]);

        /// <summary>
        /// Mother Brain's body and head are separate rows with separate definition ids but the same
        /// point, (129,111), and identical flags, both colliding by frame hitboxes. The Zebetite is
        /// the only row in this class placed BySetup, so it carries no coordinates of its own; its
        /// settings select ZebetiteHalf.Primary. The three Rinkas use SharingPoints with
        /// RightUpper, RightLower and CentreUpper instead of AtOwnPlacement. The two right-hand
        /// Rinkas share x = 823 and sit 112 apart in y (54 and 166). No RamTripwireByte is passed.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition MotherBrainBeforeDefeat { get; } =
            new(
                "MotherBrainBeforeDefeat",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.MotherBrainBody, EnemyPlacing.At(new Position16<RoomPixels>(129, 111)), EnemyContact.None, EnemyProcessing.OffScreen | EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, EnemySpawnSettings.None),
                    new RoomEnemyPlacement(EnemyDefinitionId.MotherBrainHead, EnemyPlacing.At(new Position16<RoomPixels>(129, 111)), EnemyContact.None, EnemyProcessing.OffScreen | EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, EnemySpawnSettings.None),
                    new RoomEnemyPlacement(EnemyDefinitionId.Zebetite, EnemyPlacing.BySetup, EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new ZebetiteSpawnSettings(ZebetiteHalf.Primary)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(823, 54)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, new RinkaSpawnSettings.SharingPoints(RinkaSpawnPoint.RightUpper)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(823, 166)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, new RinkaSpawnSettings.SharingPoints(RinkaSpawnPoint.RightLower)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(631, 28)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, new RinkaSpawnSettings.SharingPoints(RinkaSpawnPoint.CentreUpper)),
                ]);

        /// <summary>
        /// Name-only population. It is still entered in Lists, so a room with no enemies is
        /// represented by an explicit empty definition rather than left out.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition TourianEyeDoor { get; } = new("TourianEyeDoor");

        /// <summary>
        /// Two Tourian sidehoppers whose HopperSurface settings differ. The one at (248,97) starts
        /// on the Ceiling, and the one at (134,169), 72 px lower and 114 px further left, starts on
        /// the Floor. RamTripwireByte is 2, the same value passed by Metroids2Default and
        /// TourianEscape2.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition BlueHopper { get; } =
            new(
                "BlueHopper",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.SidehopperTourian, EnemyPlacing.At(new Position16<RoomPixels>(248, 97)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new HopperSpawnSettings(HopperSurface.Ceiling)),
                    new RoomEnemyPlacement(EnemyDefinitionId.SidehopperTourian, EnemyPlacing.At(new Position16<RoomPixels>(134, 169)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new HopperSpawnSettings(HopperSurface.Floor)),
                ],
                RamTripwireByte: 2);

        /// <summary>
        /// Eight destroyable shutters in four columns at x = 440, 360, 280 and 200, each 80 px
        /// apart. Each column has a top shutter at y = 64 moving Down and a bottom one at y = 192
        /// moving Up, 128 px lower. Within each pair the two ShutterRest arguments are swapped: the
        /// top passes For(0) then Permanent, and the bottom passes Permanent then For(0). The timer
        /// values are 16 for the two right-hand columns, 24 at x = 280 and 32 at x = 200, so they
        /// grow toward lower x. All eight share the same speed, the unnamed 32, SolidToSamus
        /// contact and OffScreen with Animates. RamTripwireByte 0 is passed explicitly.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition TourianEscape1 { get; } =
            new(
                "TourianEscape1",
                [
                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(440, 64)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Down,
                            new ShutterTrigger.Timer(16),
                            32,
                            ShutterRest.For(0),
                            ShutterRest.Permanent)),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(440, 192)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Up,
                            new ShutterTrigger.Timer(16),
                            32,
                            ShutterRest.Permanent,
                            ShutterRest.For(0))),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(360, 64)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Down,
                            new ShutterTrigger.Timer(16),
                            32,
                            ShutterRest.For(0),
                            ShutterRest.Permanent)),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(360, 192)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Up,
                            new ShutterTrigger.Timer(16),
                            32,
                            ShutterRest.Permanent,
                            ShutterRest.For(0))),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(280, 64)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Down,
                            new ShutterTrigger.Timer(24),
                            32,
                            ShutterRest.For(0),
                            ShutterRest.Permanent)),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(280, 192)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Up,
                            new ShutterTrigger.Timer(24),
                            32,
                            ShutterRest.Permanent,
                            ShutterRest.For(0))),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(200, 64)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Down,
                            new ShutterTrigger.Timer(32),
                            32,
                            ShutterRest.For(0),
                            ShutterRest.Permanent)),

                    new RoomEnemyPlacement(
                        EnemyDefinitionId.ShutterDestroyable,
                        EnemyPlacing.At(new Position16<RoomPixels>(200, 192)),
                        EnemyContact.SolidToSamus,
                        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                        EnemyPresence.None,
                        CollidesByFrameHitboxes: false,
                        new ShutterSpawnSettings(
                            SignedSixteenSixteen.FromPixelFraction(1, 2),
                            VerticalDirection.Up,
                            new ShutterTrigger.Timer(32),
                            32,
                            ShutterRest.Permanent,
                            ShutterRest.For(0))),
                ],
                RamTripwireByte: 0);

        /// <summary>
        /// Only an elevator, set to move Up with a second argument of 24. Its contact is
        /// IgnoresSamus, the only row in this class using that value. RamTripwireByte 0 is given
        /// explicitly, as in TourianEscape1 and RinkaShaft, whereas populations such as DustTorizo
        /// and BigBoy omit the argument.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition TourianFirst { get; } =
            new(
                "TourianFirst",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Elevator, EnemyPlacing.At(new Position16<RoomPixels>(128, 706)), EnemyContact.IgnoresSamus, EnemyProcessing.OffScreen | EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new ElevatorSpawnSettings(VerticalDirection.Up, 24)),
                ],
                RamTripwireByte: 0);

        /// <summary>
        /// Six rows: a Metroid at (152,277), four Rinkas, then a second Metroid at (86,394), so the
        /// Metroids are not contiguous in the list. The four Rinka rows match
        /// Metroids2WhenFirstMetroidShaftCleared row for row and in the same order. That variant is
        /// this list with both Metroids removed and without RamTripwireByte, where this one passes
        /// 2.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids2Default { get; } =
            new(
                "Metroids2Default",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(152, 277)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(216, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(216, 440)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(8, 328)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(86, 394)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                ],
                RamTripwireByte: 2);

        /// <summary>
        /// Seven rows, with two Metroids first, then four Rinkas and the third Metroid last. The
        /// Rinka at (152,184) shares its y with (248,184) and its x with (152,392). These four
        /// Rinka rows reappear unchanged and in order as the whole of
        /// Metroids4WhenSecondMetroidShaftCleared. RamTripwireByte is 3, as in Metroids3Default.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids4Default { get; } =
            new(
                "Metroids4Default",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(196, 338)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(62, 251)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 392)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(104, 296)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(248, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(70, 446)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                ],
                RamTripwireByte: 3);

        /// <summary>
        /// Metroids1Default without its four Metroids: the same four Rinka rows, with the same
        /// coordinates and settings in the same order. It passes no RamTripwireByte where the
        /// default passes 4, so the two states differ in that argument as well as in enemies. The
        /// rows are copied rather than shared, so a Rinka edit in one list does not reach the
        /// other.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids1WhenFirstMetroidHallCleared { get; } =
            new(
                "Metroids1WhenFirstMetroidHallCleared",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(40, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(536, 216)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1176, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1128, 216)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ]);

        /// <summary>
        /// The four Rinka rows of Metroids2Default, unchanged and in order, with both of its
        /// Metroids dropped. Like the other cleared variants it omits RamTripwireByte, whereas
        /// Metroids2Default passes 2.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids2WhenFirstMetroidShaftCleared { get; } =
            new(
                "Metroids2WhenFirstMetroidShaftCleared",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(216, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(216, 440)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(8, 328)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ]);

        /// <summary>
        /// Two wall pirates: one at x = 43 facing Left and one at x = 208 facing Right, 80 px apart
        /// in y (216 and 296). They use JumpSpan 160 where the wall pirates in TourianEscape4 use
        /// 132. Speeds and flags otherwise match TourianEscape4. RamTripwireByte is 2.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition TourianEscape2 { get; } =
            new(
                "TourianEscape2",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(43, 216)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 160)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWall, EnemyPlacing.At(new Position16<RoomPixels>(208, 296)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WallSpacePirateSpawnSettings(HorizontalDirection.Right, PirateLaserSpeed.Fast, WallSpacePirateJumpSpeed.Fast, JumpSpan: 160)),
                ],
                RamTripwireByte: 2);

        /// <summary>
        /// The nine Rinka rows of Metroids3Default, in the same order, with its three Metroids
        /// removed. Every Rinka sits at either y = 72 or y = 184, and x = 616 appears at both
        /// heights. No RamTripwireByte is passed, against 3 in the default state.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids3WhenSecondMetroidHallCleared { get; } =
            new(
                "Metroids3WhenSecondMetroidHallCleared",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(264, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(24, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(40, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(232, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(440, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(616, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(616, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1496, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1464, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ]);

        /// <summary>
        /// The four Rinka rows of Metroids4Default, unchanged and in order, without its three
        /// Metroids. RamTripwireByte is omitted where the default passes 3.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids4WhenSecondMetroidShaftCleared { get; } =
            new(
                "Metroids4WhenSecondMetroidShaftCleared",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(152, 392)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(104, 296)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(248, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ]);

        /// <summary>
        /// Seven walking pirates, all facing Left, firing fast lasers, ignoring shots and
        /// patrolling with reach 16. Four stand on y = 352 at x = 192, 1336, 1160 and 984. Three
        /// stand on y = 80 at x = 1144, 1248 and 1376. The rows are not sorted by x. Like every
        /// pirate row here, they collide by frame hitboxes. RamTripwireByte is 7.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition TourianEscape3 { get; } =
            new(
                "TourianEscape3",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(192, 352)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(1336, 352)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(1160, 352)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(984, 352)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(1144, 80)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(1248, 80)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                    new RoomEnemyPlacement(EnemyDefinitionId.PirateSilverWalking, EnemyPlacing.At(new Position16<RoomPixels>(1376, 80)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: true, new WalkingSpacePirateSpawnSettings(HorizontalDirection.Left, PirateLaserSpeed.Fast, WalkingSpacePirateShotWatch.IgnoresShots, PatrolReach: 16)),
                ],
                RamTripwireByte: 7);

        /// <summary>
        /// Name-only population, like the save and recharge rooms that follow.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition Seaweed { get; } = new("Seaweed");

        /// <summary>
        /// Name-only population; it appears in Lists directly after Seaweed, matching declaration
        /// order.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition TourianRecharge { get; } = new("TourianRecharge");

        /// <summary>
        /// The state named for the area boss being dead has no placements at all. This contrasts
        /// with MotherBrainBeforeDefeat, which holds the body, the head, the Zebetite and three
        /// Rinkas.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition MotherBrainWhenAreaBossDead { get; } = new("MotherBrainWhenAreaBossDead");

        /// <summary>
        /// Name-only population, like MotherBrainSave.
        /// </summary>
        internal static EmptyRoomEnemyPopulationDefinition UpperTourianSave { get; } = new("UpperTourianSave");

        /// <summary>
        /// Three Metroids first, then nine Rinkas. With twelve rows it is the largest of the
        /// Metroid populations. The Metroids sit at x = 394, 871 and 1130 with y between 115 and
        /// 129, while the Rinkas reach as far as x = 1496. The nine Rinka rows are copied verbatim
        /// into Metroids3WhenSecondMetroidHallCleared. RamTripwireByte is 3.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition Metroids3Default { get; } =
            new(
                "Metroids3Default",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(394, 129)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(871, 119)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Metroid, EnemyPlacing.At(new Position16<RoomPixels>(1130, 115)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.None, CollidesByFrameHitboxes: false, new MetroidSpawnSettings(IceDamageToFreeze: 5)),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(264, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(24, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(40, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(232, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(440, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(616, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(616, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1496, 72)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(1464, 184)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ],
                RamTripwireByte: 3);

        /// <summary>
        /// Three Rinkas only: two stacked at x = 232 (y = 440 and 520, 80 apart) and one at (8,584)
        /// near the left edge. All use AtOwnPlacement and RespawnsIfKilled. RamTripwireByte 0 is
        /// passed explicitly.
        /// </summary>
        internal static PlacedRoomEnemyPopulationDefinition RinkaShaft { get; } =
            new(
                "RinkaShaft",
                [
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(232, 440)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(232, 520)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                    new RoomEnemyPlacement(EnemyDefinitionId.Rinka, EnemyPlacing.At(new Position16<RoomPixels>(8, 584)), EnemyContact.None, EnemyProcessing.Animates, EnemyPresence.RespawnsIfKilled, CollidesByFrameHitboxes: false, RinkaSpawnSettings.AtOwnPlacement),
                ],
                RamTripwireByte: 0);

        /// <summary>
        /// Collects all 24 populations, placed and empty alike, as RoomEnemyPopulationDefinition,
        /// in declaration order. It must stay below the properties it names, because static
        /// initialisers within one file run in textual order. Moving it above them would capture
        /// null entries. A newly declared population has to be added here as well, or it will exist
        /// as a property but be missing from the array.
        /// </summary>
        internal static RoomEnemyPopulationDefinition[] Lists { get; } = [
            TourianEscape4,
            MotherBrainSave,
            Metroids1Default,
            DustTorizo,
            BigBoy,
            MotherBrainBeforeDefeat,
            TourianEyeDoor,
            BlueHopper,
            TourianEscape1,
            TourianFirst,
            Metroids2Default,
            Metroids4Default,
            Metroids1WhenFirstMetroidHallCleared,
            Metroids2WhenFirstMetroidShaftCleared,
            TourianEscape2,
            Metroids3WhenSecondMetroidHallCleared,
            Metroids4WhenSecondMetroidShaftCleared,
            TourianEscape3,
            Seaweed,
            TourianRecharge,
            MotherBrainWhenAreaBossDead,
            UpperTourianSave,
            Metroids3Default,
            RinkaShaft
        ];
    }
}
