/*
 * Runs the Blue Brinstar face block species. One behavior instance creates the block entities,
 * records every block place it initialises, and drives a single glow animation whose shade it
 * paints onto all of those places. InitializeBlueBrinstarFaceBlock starts a block looking ahead
 * and starts the glow at once if Samus already has the Morph Ball. On each AI frame,
 * RunBlueBrinstarFaceBlockMain wakes a block once, when Samus is close on both axes and on the
 * side the block faces. StepGlow advances the shared glow and repaints every recorded block, and
 * AdvanceBlueBrinstarFaceBlockTypedAnimation steps a block's face animation whenever its clock
 * expires. The state-graph members write five fields and rebuild the behavior from them in the
 * same order.
 */
#nullable disable annotations
#pragma warning disable CS0108, CS0109, CS1591, IDE0040, IDE0079
namespace SuperMetroid.Core.Enemies.FaceBlocks
{
    using System = global::System;
    using System.Collections.Generic;
    using SuperMetroid.Core.Animation;
    using SuperMetroid.Core.Assets;
    using SuperMetroid.Core.Enemies.FaceBlocks.Artwork;
    using SuperMetroid.Core.Progression;
    using SuperMetroid.Core.Rooms.Doors;
    using SuperMetroid.Core.Samus;
    using SuperMetroid.Core.Spatial;
    internal sealed partial class BlueBrinstarFaceBlockBehavior : IEnemySpecies, IEnemyLoadedFactory<FaceBlockSpawnSettings>, IEnemyEntityFactory, IRoomGlow, ISharedColourGlow, global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// StepGlow reads IsUnderWay and freezes the glow while a door passage is in progress.
        /// </summary>
        private readonly DoorPassage _doorPassage;
        /// <summary>
        /// Only StartGlow sets this to true, and only a state restore can set it back to false.
        /// While it is false, SharedShade returns null and StepGlow does nothing.
        /// </summary>
        private bool _glowStarted;

        /// <summary>
        /// Wraps a new entity in a running occupant. The entity receives this behavior along with
        /// the occupant's placement, common participation, surroundings and spawn settings.
        /// </summary>
        public EnemyOccupant CreateLoaded(RoomEnemyOccupant occupant, FaceBlockSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings)
        {
            return EnemyOccupant.Running(new BlueBrinstarFaceBlockEntity(this, occupant, place, common, surroundings, settings));
        }

        /// <summary>
        /// Holds the single definition this species handles, FaceBlock.
        /// </summary>
        public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.FaceBlock];

        /// <summary>
        /// InitializeBlueBrinstarFaceBlock appends every place it is given, with no duplicate
        /// check, and StepGlow repaints each entry on every glow frame change.
        /// </summary>
        private readonly List<RoomEnemyPlace> _blocks = new();
        /// <summary>
        /// A single glow player shared by all blocks. It starts showing FaceBlockGlowAnimations
        /// from Restarted, so all the blocks change glow level together.
        /// </summary>
        private readonly ShowingAnimationPlayer<FaceBlockGlowSegment, FaceBlockGlowLevel, NoAnimationCue> _glow = ShowingAnimationPlayer<FaceBlockGlowSegment, FaceBlockGlowLevel, NoAnimationCue>.StartShowing(FaceBlockGlowAnimations.Segments, FaceBlockGlowAnimations.Restarted);

        internal BlueBrinstarFaceBlockBehavior(DoorPassage doorPassage)
        {
            _doorPassage = doorPassage;
        }

        /// <summary>
        /// Returns null until any block has started the glow. After that it returns the shade for
        /// whatever glow level the shared player is showing right now.
        /// </summary>
        public PictureShade? SharedShade
        {
            get
            {
                if (!_glowStarted)
                {
                    return null;
                }

                return FaceBlockShades.Glow(_glow.Showing);
            }
        }

        /// <summary>
        /// Computed on each read, so it always wraps the shade for the glow level the player shows
        /// at that moment.
        /// </summary>
        private PictureShading Glow => PictureShading.Shaded(FaceBlockShades.Glow(_glow.Showing));

        /// <summary>
        /// Creates a fresh state for one block, records the place for glow repainting, and starts
        /// the block looking ahead.
        /// </summary>
        internal BlueBrinstarFaceBlockEnemyState InitializeBlueBrinstarFaceBlock(RoomEnemyPlace place, SamusState samus)
        {
            var state = new BlueBrinstarFaceBlockEnemyState();
            _blocks.Add(place);
            state.Playback = EnemyAnimationPlayback.Start(place, BlueBrinstarFaceBlockAnimations.StartingWith(BlueBrinstarFaceBlockSegment.LookingAhead));
            // When Samus already has the Morph Ball at initialisation, the glow starts immediately
            // and shades this block. Otherwise it waits for RunBlueBrinstarFaceBlockMain to start
            // it.
            if (HasCollectedMorphBall(samus))
            {
                StartGlow(place);
            }

            // Runs for every block initialised, so each new block pushes the shared glow's next
            // frame change back by 16.
            RestartGlowStep();
            return state;
        }

        /// <summary>
        /// The Morph Ball check comes first. Without the Morph Ball, a block neither glows nor
        /// wakes. With it, StartGlow runs every frame and reassigns this place's shading even after
        /// the block has woken.
        /// </summary>
        internal void RunBlueBrinstarFaceBlockMain(FaceBlockSpawnSettings faceBlockSpawnSettings, RoomEnemyPlace place, BlueBrinstarFaceBlockEnemyState state, SamusState samus)
        {
            if (!HasCollectedMorphBall(samus))
            {
                return;
            }

            StartGlow(place);
            // Once a block has woken it is never tested again, so each block wakes at most once.
            if (state.Activated)
            {
                return;
            }

            // Both distance tests use a strict less-than. For example, with TriggerDistance 32,
            // Samus 20 above the block passes this test, but Samus exactly 32 away fails it.
            if (System.Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) >= faceBlockSpawnSettings.TriggerDistance)
            {
                return;
            }

            // Measured in whole units from the block to Samus. A negative value puts Samus to the
            // left of the block.
            int horizontalOffset = samus.Position.X.Whole - place.Position.X.Whole;
            if (System.Math.Abs(horizontalOffset) >= faceBlockSpawnSettings.TriggerDistance)
            {
                return;
            }

            // An offset of zero counts as Right.
            HorizontalDirection side = horizontalOffset < 0 ? HorizontalDirection.Left : HorizontalDirection.Right;
            // A block wakes only when Samus is on the side it faces. If Samus is within range on
            // the other side, nothing happens, and the check repeats on the next frame.
            if (side != faceBlockSpawnSettings.Facing)
            {
                return;
            }

            // Replaces the looking-ahead playback with the glance toward Samus's side, marks the
            // block woken, and delays the shared glow's next frame change.
            state.Playback = EnemyAnimationPlayback.Start(place, BlueBrinstarFaceBlockAnimations.StartingWith(Wake(side)));
            state.Activated = true;
            RestartGlowStep();
        }

        /// <summary>
        /// Keeps the glow level currently shown for 16 before the player may move to a new frame.
        /// </summary>
        private void RestartGlowStep()
        {
            _glow.HoldShownFrameFor(16);
        }

        /// <summary>
        /// Any direction other than Left maps to SamusRight.
        /// </summary>
        internal static BlueBrinstarFaceBlockSegment Wake(HorizontalDirection side)
        {
            return side == HorizontalDirection.Left ? BlueBrinstarFaceBlockSegment.SamusLeft : BlueBrinstarFaceBlockSegment.SamusRight;
        }

        /// <summary>
        /// Counts as collected when the Morph Ball flag is among Samus's collected items.
        /// </summary>
        private static bool HasCollectedMorphBall(SamusState samus)
        {
            return samus.CollectedItems.HasAny(SamusEquipmentFlags.MorphBall);
        }

        /// <summary>
        /// Shades only the given place right away. Other recorded blocks receive the glow on the
        /// next StepGlow that reaches a new frame.
        /// </summary>
        private void StartGlow(RoomEnemyPlace place)
        {
            _glowStarted = true;
            place.Shading = Glow;
        }

        /// <summary>
        /// The conditions short-circuit, so StepToNewFrame is not called before the glow starts or
        /// during a door passage, and the glow's timing stays paused in those cases. Blocks are
        /// repainted only when the player actually moves to a new frame.
        /// </summary>
        public void StepGlow()
        {
            if (!_glowStarted || _doorPassage.IsUnderWay || _glow.StepToNewFrame() is null)
            {
                return;
            }

            // Builds the shading once and gives the same value to every recorded block.
            PictureShading shading = Glow;
            foreach (RoomEnemyPlace block in _blocks)
            {
                block.Shading = shading;
            }
        }

        /// <summary>
        /// Advances the face animation only on frames where the place's animation clock expires.
        /// Playback is copied into a local because a property cannot be passed by ref, and the
        /// result is written back afterward.
        /// </summary>
        internal static void AdvanceBlueBrinstarFaceBlockTypedAnimation(RoomEnemyPlace place, BlueBrinstarFaceBlockEnemyState state)
        {
            if (!place.AnimationClock.Expire())
            {
                return;
            }

            AnimationPlayback<BlueBrinstarFaceBlockSegment> playback = state.Playback;
            EnemyAnimationPlayback.PlaySilently(place, BlueBrinstarFaceBlockAnimations.Segments, ref playback);
            state.Playback = playback;
        }

        /// <summary>
        /// Adapts the AI frame to the main routine by passing it only the frame's Samus state.
        /// </summary>
        internal void RunBlueBrinstarFaceBlockMainAi(FaceBlockSpawnSettings faceBlockSpawnSettings, RoomEnemyPlace place, BlueBrinstarFaceBlockEnemyState blueBrinstarFaceBlockEnemyState, IEnemyAiFrame frame)
        {
            RunBlueBrinstarFaceBlockMain(faceBlockSpawnSettings, place, blueBrinstarFaceBlockEnemyState, frame.Samus);
        }

        /// <summary>
        /// The restore order consists only of this class's own fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(__writer);
        }
        /// <summary>
        /// Writes the five fields in a fixed order. The restoring constructor must read them in
        /// exactly this order, so any new field has to be added to both, and the count passed to
        /// Fields has to change in both.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(5);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_0);
            __writer.Write(this.Definitions);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_1);
            __writer.Write(this._blocks);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_2);
            __writer.Write(this._doorPassage);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_3);
            __writer.WriteScalar(this._glowStarted);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_4);
            __writer.Write(this._glow);
        }
        /// <summary>
        /// Visits the four reference-valued fields. _glowStarted is a scalar and is not visited as
        /// a child.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_0, this.Definitions);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_1, this._blocks);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_2, this._doorPassage);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_4, this._glow);
        }
        private void __StateVisit_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(__visitor);
        }
        /// <summary>
        /// Rebuilds a behavior from a state graph. It reports the new instance to the reader before
        /// reading anything, then reads the five fields in the order the writer used.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private BlueBrinstarFaceBlockBehavior(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(5);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_0);
            this.Definitions = __reader.Read<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_1);
            this._blocks = __reader.Read<global::System.Collections.Generic.List<global::SuperMetroid.Core.Enemies.RoomEnemyPlace>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_2);
            this._doorPassage = __reader.Read<global::SuperMetroid.Core.Rooms.Doors.DoorPassage>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_3);
            this._glowStarted = __reader.ReadScalar<bool>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_4);
            this._glow = __reader.Read<global::SuperMetroid.Core.Animation.ShowingAnimationPlayer<FaceBlockGlowSegment, FaceBlockGlowLevel, global::SuperMetroid.Core.Animation.NoAnimationCue>>();
        }
        /// <summary>
        /// Describing a node forwards to the static registration.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
        /// <summary>
        /// Returns early when Begin returns false. Otherwise it registers the node's writer, reader
        /// and visitor, the enums and collection types its fields use, and a catalog.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior)))
            {
                return;
            }

            // The factory reads every field itself, so a default StateGraphRestore is passed.
            __registry.Node<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(__writer);
            }, static (__reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior(__visitor);
            }
            );
            // Registers the enum, sequence, list and glow-player types that the written fields
            // contain.
            __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"));
            __registry.Sequence<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>();
            __registry.List<global::SuperMetroid.Core.Enemies.RoomEnemyPlace>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment"));
            __registry.Enum<global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel"));
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            global::SuperMetroid.Core.Animation.ShowingAnimationPlayer<global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment, global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
            // The catalog exposes PassThroughShot, read through a lambda when the registry invokes
            // it.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior"), new global::SuperMetroid.Core.StateGraphCatalogMember[]
            {
                new global::SuperMetroid.Core.StateGraphCatalogMember(
                    "PassThroughShot",
                    () => global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior.PassThroughShot),
            });
        }

        /// <summary>
        /// Sets only AfterSuperMissileQuake, to ProjectilePassThrough.Shot. Every other member
        /// keeps its default value.
        /// </summary>
        internal static EnemyShotReaction PassThroughShot { get; } = new() { AfterSuperMissileQuake = ProjectilePassThrough.Shot };

        /// <summary>
        /// Field descriptors pair the type's full name with a member name. The writer, reader and
        /// visitor all use these same descriptors to identify each field.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior", "Definitions");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior", "_blocks");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior", "_doorPassage");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior", "_glowStarted");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_FaceBlocks_BlueBrinstarFaceBlockBehavior_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior", "_glow");

        /// <summary>
        /// Calls Mark for this type as part of its static initialisation.
        /// </summary>
        static bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior));
    }
}
