/*
 * Defines the fixed set of collectible animations and the placement record that puts a collectible
 * into a room. A static constructor fills one segment table, keyed by CollectibleSequence, with
 * timed frames and phase markers. It then builds each animation from whole or repeated segments,
 * either as a loop or as a run that stops. Registration names the enums and generic animation
 * types and exposes every animation through a catalog of getters. CollectibleSetup takes its room
 * object kind from its item, forwards item and collected identity to the family setup, and writes
 * and visits its base record's state along with its own.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.RoomObjects
{
    internal static partial class CollectibleSequenceAnimations
    {
        /// <summary>
        /// Holds the result of StateGraphCatalogInitializations.Mark, which is assigned last in the
        /// static constructor after every animation exists.
        /// </summary>
        private static readonly bool __StateCatalogInitialized;

        /// <summary>
        /// Shared segment table: every animation below is a list of slices taken from it.
        /// </summary>
        internal static AnimationSegments<CollectibleSequence, CollectibleImage, CollectiblePhase> Segments { get; }

        internal static Animation<CollectibleSequence> OrbPulsing { get; }

        internal static Animation<CollectibleSequence> OrbBurst { get; }

        internal static Animation<CollectibleSequence> Exposed { get; }

        internal static Animation<CollectibleSequence> Revealed { get; }

        internal static Animation<CollectibleSequence> ShotBlockReveal { get; }

        internal static Animation<CollectibleSequence> CollectedShotBlockEmpty { get; }

        internal static Animation<CollectibleSequence> ShotBlockRespawn { get; }

        internal static Animation<CollectibleSequence> PickedUpEmpty { get; }

        /// <summary>
        /// Order matters here. Once, Whole and Repeated all read Segments, so the table must be
        /// assigned before any animation is built, or they would read a null table.
        /// </summary>
        static CollectibleSequenceAnimations()
        {
            // Frames pair an image with a duration. Show draws a room object draw, and Look shows
            // a collectible look. Example totals: OrbPulsing is 20+10+20+10 = 60 per cycle,
            // OrbBurst is 3+3+3 = 9, and Looks is 4+4 = 8. ShotBlockConceal replays the last two
            // ShotBlockReveal frames in reverse, dust then cracking, and leaves out the intact
            // block. RevealedLastAlternate begins with a ShotBlockReconceal marker, which carries
            // a phase and no duration, ahead of its final alternate look.
            Segments = new(new Dictionary<CollectibleSequence, AnimationBeat<CollectibleImage, CollectiblePhase>[]>
            {
                [CollectibleSequence.OrbPulsing] =
                [
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ChozoOrbDim), 20),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ChozoOrbGlowing), 10),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ChozoOrbBright), 20),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ChozoOrbGlowing), 10),
                ],
                [CollectibleSequence.OrbBurst] =
                [
                    Show(RoomObjectCollectibleDrawDefinitions.Empty, 3),
                    Show(RoomObjectCollectibleDrawDefinitions.OrbBurst, 3),
                    Show(RoomObjectCollectibleDrawDefinitions.Empty, 3),
                ],
                [CollectibleSequence.Looks] = [Look(CollectibleLook.Primary), Look(CollectibleLook.Alternate)],
                [CollectibleSequence.RevealedLastPrimary] = [Look(CollectibleLook.Primary)],
                [CollectibleSequence.RevealedLastAlternate] =
                [
                    new AnimationBeat<CollectibleImage, CollectiblePhase>.Marker(CollectiblePhase.ShotBlockReconceal),
                    Look(CollectibleLook.Alternate),
                ],
                [CollectibleSequence.ShotBlockReveal] =
                [
                    Show(RoomObjectCollectibleDrawDefinitions.ShotBlockIntact, 4),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ShotBlockCracking), 4),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ShotBlockDust), 4),
                ],
                [CollectibleSequence.ShotBlockConceal] =
                [
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ShotBlockDust), 4),
                    Show(CollectibleObjectDraws.Family.Of(CollectibleDraw.ShotBlockCracking), 4),
                ],
                [CollectibleSequence.CollectedShotBlockEmpty] = [Show(RoomObjectCollectibleDrawDefinitions.Empty, CollectibleTimingDefinitions.CollectedShotBlockEmptyUpdates)],
                [CollectibleSequence.ShotBlockRespawn] =
                [
                    Show(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Dust), 4),
                    Show(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Pieces), 4),
                    Show(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Rock), 4),
                ],
                [CollectibleSequence.PickedUpEmpty] = [Show(RoomObjectCollectibleDrawDefinitions.Empty, 1)],
            });

            // Loops the dim, glowing, bright, glowing cycle, 60 duration units per pass.
            OrbPulsing = Animation<CollectibleSequence>.Looping([Segments.Whole(CollectibleSequence.OrbPulsing)]);
            OrbBurst = Once(CollectibleSequence.OrbBurst);
            // Alternates the primary and alternate looks every 4 units, as a loop.
            Exposed = Animation<CollectibleSequence>.Looping([Segments.Whole(CollectibleSequence.Looks)]);
            // Plays the two looks repeatedly, ends on a primary look and then an alternate look,
            // and closes with the dust and cracking frames. If Repeated plays 21 passes, the
            // frames total 21×8 + 4 + 4 + 8 = 184, and the ShotBlockReconceal marker falls just
            // before the last alternate look.
            Revealed = new(
                [
                    Segments.Repeated(CollectibleSequence.Looks, 21),
                    Segments.Whole(CollectibleSequence.RevealedLastPrimary),
                    Segments.Whole(CollectibleSequence.RevealedLastAlternate),
                    Segments.Whole(CollectibleSequence.ShotBlockConceal),
                ],
                AnimationEnd.Stops);
            // Each Once animation plays its whole segment one time and then stops.
            // CollectedShotBlockEmpty holds the empty image for
            // CollectibleTimingDefinitions.CollectedShotBlockEmptyUpdates units.
            ShotBlockReveal = Once(CollectibleSequence.ShotBlockReveal);
            CollectedShotBlockEmpty = Once(CollectibleSequence.CollectedShotBlockEmpty);
            // Steps a single-block breakup from dust to pieces to rock, 4 units each, 12 in all.
            ShotBlockRespawn = Once(CollectibleSequence.ShotBlockRespawn);
            // Shows the empty image for a single unit.
            PickedUpEmpty = Once(CollectibleSequence.PickedUpEmpty);
            // Mark runs after all nine properties are set.
            __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CollectibleSequenceAnimations));
        }

        /// <summary>
        /// Wraps one whole segment in an animation that stops at its end instead of looping.
        /// </summary>
        private static Animation<CollectibleSequence> Once(CollectibleSequence segment) => new([Segments.Whole(segment)], AnimationEnd.Stops);

        /// <summary>
        /// Builds a timed frame that draws the given room object draw for the caller's duration.
        /// </summary>
        private static AnimationBeat<CollectibleImage, CollectiblePhase> Show(RoomObjectDraw draw, int duration) => new AnimationBeat<CollectibleImage, CollectiblePhase>.Frame(CollectibleImage.Drawn(draw), duration);

        /// <summary>
        /// Look frames share a fixed duration of 4, unlike Show, which takes its duration from the
        /// caller.
        /// </summary>
        private static AnimationBeat<CollectibleImage, CollectiblePhase> Look(CollectibleLook look) => new AnimationBeat<CollectibleImage, CollectiblePhase>.Frame(CollectibleImage.Visible(look), 4);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false the method returns at once and nothing below is registered
            // again.
            if (!__registry.Begin(typeof(CollectibleSequenceAnimations)))
            {
                return;
            }

            // Registers the class name first, then the two enums used as segment keys and marker
            // phases, then the generic segment and animation types the properties hold.
            __registry.Name(typeof(CollectibleSequenceAnimations), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequenceAnimations"));
            __registry.Enum<CollectibleSequence>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence"), false);
            __registry.Enum<CollectiblePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase"), false);
            AnimationSegments<CollectibleSequence, CollectibleImage, CollectiblePhase>.__StateRegister(__registry);
            Animation<CollectibleSequence>.__StateRegister(__registry);
            __registry.Enum<CollectibleSequence>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence"), false);
            Animation<CollectibleSequence>.__StateRegister(__registry);
            __registry.Enum<CollectiblePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase"), false);
            AnimationSegments<CollectibleSequence, CollectibleImage, CollectiblePhase>.__StateRegister(__registry);
            // Each catalog member pairs a property name with a getter lambda, so a value is read
            // when the lambda runs, not when registration runs. The members are listed
            // alphabetically and cover all nine properties.
            __registry.Catalog(typeof(CollectibleSequenceAnimations), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequenceAnimations"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("CollectedShotBlockEmpty", () => CollectedShotBlockEmpty), new StateGraphCatalogMember("Exposed", () => Exposed), new StateGraphCatalogMember("OrbBurst", () => OrbBurst), new StateGraphCatalogMember("OrbPulsing", () => OrbPulsing), new StateGraphCatalogMember("PickedUpEmpty", () => PickedUpEmpty), new StateGraphCatalogMember("Revealed", () => Revealed), new StateGraphCatalogMember("Segments", () => Segments), new StateGraphCatalogMember("ShotBlockRespawn", () => ShotBlockRespawn), new StateGraphCatalogMember("ShotBlockReveal", () => ShotBlockReveal) });
        }
    }
}

namespace SuperMetroid.Core.Rooms.RoomObjects
{
    internal sealed partial record CollectibleSetup(PermanentCollectibleObject Item, CollectibleIdentity Collected) : RoomObjectPlacementSetup, IStateGraphNode
    {
        /// <summary>
        /// The plain keys label Item and Collected as own state. The parenthesized keys label them
        /// as constructor arguments in the restore-order output.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup", "Item");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup", "Collected");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup", "(Item)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup", "(Collected)");

        /// <summary>
        /// Looks up the kind by using Item as the key into RoomObjectKindDefinitions.Items.
        /// </summary>
        internal override RoomObjectKind Kind => RoomObjectKindDefinitions.Items[this.Item];

        /// <summary>
        /// Hands both record values to the collectible entry point of the family setups.
        /// </summary>
        internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpCollectible(this.Item, this.Collected);

        /// <summary>
        /// Writes the two arguments, then this record's own fields, then the
        /// RoomObjectPlacementSetup base fields, so Item and Collected appear twice before the base
        /// state.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_0);
            // Item goes through WriteValue while Collected goes through Write, and only Collected
            // is visited later as a child node.
            __writer.WriteValue(this.Item);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_1);
            __writer.Write(this.Collected);
            this.__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(__writer);
            this.__StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_0);
            __writer.WriteValue(this.Item);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_1);
            __writer.Write(this.Collected);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup_1, this.Collected);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(IStateGraphVisitor __visitor)
        {
            // Visiting runs base first and own second, the reverse of the write order, which puts
            // the base fields last.
            this.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CollectibleSetup)))
            {
                return;
            }

            // Registers the node with its name, the restore-order writer, a factory that calls the
            // (reader, StateGraphRestore) constructor overload, and the visitor. Unlike
            // CollectiblePickupEvent, it passes null for the descriptor string.
            __registry.Node<CollectibleSetup>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(__writer), _ => new CollectibleSetup(_, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_CollectibleSetup(__visitor), null);
        }
    }
}
