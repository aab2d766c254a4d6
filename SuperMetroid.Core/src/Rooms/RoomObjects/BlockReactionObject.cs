/*
 * Defines room objects that play a block's reaction animation and then remove themselves, the
 * frames used to put blocks back, and several static tables of room-object draws, setups and
 * counts. A BlockReactionObject is built from a BlockReactionChange and the terrain block it
 * covers. Each Update advances its animation player, queues any sound, draws the frame's image or
 * the saved terrain, and records what was shown; once the player has stopped, the object is
 * deleted. Each type also has methods that write, visit and rebuild its state through the
 * state-graph interfaces, and its __StateRegister returns early when the registry's Begin reports
 * false.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects {
    internal partial class BlockReactionObject : RoomObjectBehaviour, global::SuperMetroid.Core.IStateGraphNode {
        /// <summary>
        /// Built once from the change by Playing. Update steps it on every call, and its frames
        /// decide what is drawn, which sound is queued and when the object removes itself.
        /// </summary>
        private readonly global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue> _images;
        /// <summary>
        /// Only change goes through Ensure.NotNull; savedTerrain is stored as given. Playing is
        /// called last and reads the same change argument.
        /// </summary>
        internal BlockReactionObject(BlockReactionChange change, global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock savedTerrain)
            {
            Change = Ensure.NotNull<BlockReactionChange>(change, "change");
            SavedTerrain = savedTerrain;
            _images = BlockReactionObject.Playing(change);
            }

        internal BlockReactionChange Change { get; }

        /// <summary>
        /// Terrain block drawn back in place of any frame whose image is not
        /// BlockReactionImage.Drawn. State writing stores it with WriteValue, and the visitor does
        /// not walk into it.
        /// </summary>
        internal global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock SavedTerrain { get; }

        /// <summary>
        /// Sealed, so subclasses cannot change how frames are stepped. They can still change how
        /// the block is put back by overriding RestoreBlock.
        /// </summary>
        internal sealed override void Update(RoomObjectPlace place, RoomObjectStepContext context)
            {
            Ensure.NotNull<RoomObjectPlace>(place, "place");
            // A null result means this call brought no new frame, so nothing is drawn or recorded.
            // The object is deleted from the room only if the player reports it has stopped;
            // otherwise it stays for later calls.
            if (_images.StepToNewFrame() is not { } frame)
                {
                if (_images.HasStopped) context.RoomObjects.DeleteObject(place);
                return;
                }
            // The sound is queued with the frame's own priority, before the image is drawn. Frames
            // with no sound skip this step.
            if (frame.SoundBefore is { } sound) context.QueueSound(sound, frame.SoundPriority);
            // A Drawn image is drawn at the place. Any other image kind puts SavedTerrain back
            // through RestoreBlock instead.
            if (frame.Image is BlockReactionImage.Drawn { Draw: var image }) context.Draw(place, image);
            else RestoreBlock(place, context, SavedTerrain);
            // Recording runs after both branches and is keyed by place.Block. This means every new
            // frame's image is reported to BlockReactions, whether it was drawn or replaced by
            // restored terrain.
            context.RoomObjects.BlockReactions.RecordImageShown(place.Block, frame.Image);
            }

        /// <summary>
        /// By default the context draws the saved terrain at the place. Update calls this only for
        /// frames whose image is not Drawn. Subclasses in this assembly may override it.
        /// </summary>
        private protected virtual void RestoreBlock(RoomObjectPlace place, RoomObjectStepContext context, global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock saved)
            {
            context.DrawSavedTerrain(place, saved);
            }

        /// <summary>
        /// Static, so the constructor can use it to initialise the readonly _images field from the
        /// change before the object is otherwise in use.
        /// </summary>
        private static global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue> Playing(BlockReactionChange change)
            {
            // Each frame's length in the run comes from its Updates value. The change is checked
            // again here because this method receives the argument directly, not the Change
            // property.
            var run = RoomObjectFrameRuns.Of(Ensure.NotNull<BlockReactionChange>(change, "change").Frames, image => image.Updates);
            // StartingAfter is given change.FirstFrameDelay, so the timing of the first frame
            // depends on the change as well as on the frame list.
            return global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue>.StartingAfter(run, RoomObjectFrameRuns.Once(run), change.FirstFrameDelay);
            }
        /// <summary>
        /// Writes the base RoomObjectBehaviour state first and this type's own fields second. The
        /// reading constructor meets them in the same order, because its base constructor runs
        /// before its own reads.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            this.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectBehaviour(__writer);
            this.__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(__writer);
        }
        /// <summary>
        /// Keys 0, 1 and 2 label Change, SavedTerrain and _images. The writers, the in-place
        /// restore and the reading constructor all declare three fields and use this order, so
        /// adding a field means updating the count and the order in each.
        /// </summary>
        protected void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0);
            __writer.Write(this.Change);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_1);
            // SavedTerrain is the one field written with WriteValue; the other two go through
            // Write.
            __writer.WriteValue<global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock>(this.SavedTerrain);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2);
            __writer.Write(this._images);
        }
        /// <summary>
        /// Writes the same three fields, with the same keys and in the same order, as the own-field
        /// writer above.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0);
            __writer.Write(this.Change);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_1);
            __writer.WriteValue<global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock>(this.SavedTerrain);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2);
            __writer.Write(this._images);
        }
        /// <summary>
        /// Only Change and _images are given to the visitor as children. Key 1, SavedTerrain, is
        /// skipped.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0, this.Change);
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2, this._images);
        }
        /// <summary>
        /// Base children are visited before this type's own, matching the order used for writing.
        /// </summary>
        protected void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectBehaviour(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(__visitor);
        }
        /// <summary>
        /// Restores into an object that already exists. Change and SavedTerrain keep their current
        /// values and are passed to the reader's Fixed, not read again. Only _images receives a
        /// newly read player.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(global::SuperMetroid.Core.IStateGraphReader __reader) {
            __reader.Fields(3);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0);
            __reader.Fixed(this.Change);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_1);
            __reader.Fixed(this.SavedTerrain);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2);
            // Because _images is readonly, Unsafe.AsRef turns the readonly reference into a
            // writable one so the read player can be stored in place.
            System.Runtime.CompilerServices.Unsafe.AsRef(in this._images) = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue>>();
        }
        /// <summary>
        /// Reading constructor used by the registry's factory. The base constructor reads the base
        /// state first. Created then registers this instance with the reader before any of its own
        /// three fields are read.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        protected BlockReactionObject(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore) {
            __reader.Created(this);
            __reader.Fields(3);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0);
            this.Change = __reader.Read<BlockReactionChange>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_1);
            this.SavedTerrain = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2);
            this._images = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue>>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }
        /// <summary>
        /// Registers the node with three parts: a writer, a factory that calls the reading
        /// constructor with a default StateGraphRestore, and a visitor. It then registers the two
        /// enums used as the player's type arguments and the player type itself.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BlockReactionObject))) return;
            __registry.Node<BlockReactionObject>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(__writer);
            }, __reader => new BlockReactionObject(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject(__visitor);
            });
            __registry.Enum<RoomObjectFrameRun>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun"));
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            global::SuperMetroid.Core.Animation.AnimationPlayer<RoomObjectFrameRun, BlockReactionFrame, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        }

        /// <summary>
        /// Static keys, each pairing the declaring type's name with one member's name. Writer,
        /// visitor and reader all refer to these keys.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_0 = new("SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject", "Change");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_1 = new("SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject", "SavedTerrain");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockReactionObject_2 = new("SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject", "_images");
    }
    internal static partial class BlockReactionObjectDefinitions {
        /// <summary>
        /// A single shared behaviour value for blocks that react as a respawning breakable grapple
        /// anchor.
        /// </summary>
        internal static readonly global::SuperMetroid.Core.Rooms.LevelData.RoomBlockBehavior RespawningGrappleBehavior = global::SuperMetroid.Core.Rooms.LevelData.RoomBlockBehavior.Reacting(global::SuperMetroid.Core.Rooms.LevelData.GrappleReaction.RespawningBreakableAnchor);
        /// <summary>
        /// Only names the type. RespawningGrappleBehavior is not listed in any catalog here.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BlockReactionObjectDefinitions))) return;
            __registry.Name(typeof(BlockReactionObjectDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObjectDefinitions"));
        }
    }
    internal sealed partial class BlockRestore : global::SuperMetroid.Core.IStateGraphNode {
        /// <summary>
        /// Each shared instance holds a function that builds the draw for arrangements other than
        /// Single. ShotBlock asks ShotBlockObjectDraws.Restoration. ContactCrumble and BombBlock
        /// wrap the arrangement in their own restore draw and pass it to Of on their
        /// LinkedRestoreObjectFamily draw family.
        /// </summary>
        internal static BlockRestore ShotBlock { get; } = new BlockRestore(arrangement => ShotBlockObjectDraws.Restoration(arrangement));
        internal static BlockRestore ContactCrumble { get; } = new BlockRestore(arrangement => LinkedRestoreObjectFamily.ContactCrumbleDraws.Of(new ContactCrumbleRestoreDraw(arrangement)));
        internal static BlockRestore BombBlock { get; } = new BlockRestore(arrangement => LinkedRestoreObjectFamily.BombBlockDraws.Of(new global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw(arrangement)));
        /// <summary>
        /// Invoked by Of for every arrangement except Single. It is also the one state field this
        /// class writes and visits.
        /// </summary>
        private readonly global::System.Func<BlockArrangement, RoomObjectDraw> larger;
        /// <summary>
        /// Private, so outside the reading constructor the only instances are the three static
        /// properties above.
        /// </summary>
        private BlockRestore(global::System.Func<BlockArrangement, RoomObjectDraw> larger) => this.larger = larger;
        /// <summary>
        /// Single always gives the shared RestoredBlock frame, so the draw function is never
        /// called for it. Every other arrangement builds a new frame from that function's draw.
        /// </summary>
        internal BlockReactionFrame Of(BlockArrangement arrangement) =>
            arrangement switch {
                BlockArrangement.Single => BlockReactionFrame.RestoredBlock,
                _ => new(larger(arrangement), 1)
                };
        /// <summary>
        /// BlockRestore has no base state, so only its own single field is written.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            this.__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(__writer);
        }
        /// <summary>
        /// Writes the delegate itself under key 0, with a declared count of one field.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore_0);
            __writer.Write(this.larger);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore_0, this.larger);
        }
        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(__visitor);
        }
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private BlockRestore(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore_0);
            this.larger = __reader.Read<global::System.Func<BlockArrangement, RoomObjectDraw>>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }
        /// <summary>
        /// After the node and the BlockArrangement enum, the three shared instances are listed in
        /// the catalog by name, each through a getter lambda.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BlockRestore))) return;
            __registry.Node<BlockRestore>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockRestore"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(__writer);
            }, __reader => new BlockRestore(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore(__visitor);
            });
            __registry.Enum<BlockArrangement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement"));
            __registry.Catalog(typeof(BlockRestore), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockRestore"),
                new global::SuperMetroid.Core.StateGraphCatalogMember("BombBlock", () => BombBlock),
                new global::SuperMetroid.Core.StateGraphCatalogMember("ContactCrumble", () => ContactCrumble),
                new global::SuperMetroid.Core.StateGraphCatalogMember("ShotBlock", () => ShotBlock));
        }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_BlockRestore_0 = new("SuperMetroid.Core.Rooms.RoomObjects.BlockRestore", "larger");
        /// <summary>
        /// The initializer calls StateGraphCatalogInitializations.Mark with this type when the
        /// class's static fields are initialised. The stored bool is not read in the code shown.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BlockRestore));
    }
    internal static partial class BombedRevealObjectDraws {
        /// <summary>
        /// Draw family named "reveal and wall". Each frame's shape is a block built from that
        /// frame's entry in RoomObjectBombedRevealDrawDefinitions.Collisions, looked up when the
        /// lambda runs.
        /// </summary>
        internal static RoomObjectDrawFamily<RoomObjectBombedRevealDraw> Family { get; } = new("reveal and wall",
            frame => RoomBlockShapes.Block(RoomObjectBombedRevealDrawDefinitions.Collisions[frame]));
        /// <summary>
        /// Registers the frame enum and the generic family type, then catalogs Family by name.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BombedRevealObjectDraws))) return;
            __registry.Name(typeof(BombedRevealObjectDraws), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BombedRevealObjectDraws"));
            __registry.Enum<RoomObjectBombedRevealDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw"));
            RoomObjectDrawFamily<RoomObjectBombedRevealDraw>.__StateRegister(__registry);
            __registry.Enum<RoomObjectBombedRevealDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw"));
            RoomObjectDrawFamily<RoomObjectBombedRevealDraw>.__StateRegister(__registry);
            __registry.Catalog(typeof(BombedRevealObjectDraws), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BombedRevealObjectDraws"),
                new global::SuperMetroid.Core.StateGraphCatalogMember("Family", () => Family));
        }

        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BombedRevealObjectDraws));
    }
    internal sealed partial record BombTorizoHandSetup : RoomObjectPlacementSetup, global::SuperMetroid.Core.IStateGraphNode {
        /// <summary>
        /// The setup's kind is fixed to BombTorizoHand, and SetUp forwards to SetUpBombTorizoHand
        /// on the given setups object.
        /// </summary>
        internal override RoomObjectKind Kind => RoomObjectKind.BombTorizoHand;
        internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpBombTorizoHand();
        /// <summary>
        /// Base placement-setup state is written first, then an own section with no fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            this.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__writer);
            this.__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            // An empty own-field section is still declared. The reading constructor expects it
            // with Fields(0).
            __writer.Fields(0);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        }
        /// <summary>
        /// The base visitor runs first; this record has no children of its own to visit.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(__visitor);
        }
        /// <summary>
        /// Public parameterless constructor for normal creation; the private constructor below is
        /// only for reading saved state.
        /// </summary>
        public BombTorizoHandSetup() {
        }
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private BombTorizoHandSetup(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore) {
            __reader.Created(this);
            __reader.Fields(0);
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }
        /// <summary>
        /// Registers this record as a node with writer, factory and visitor. There is no catalog,
        /// because it has no shared static instances.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BombTorizoHandSetup))) return;
            __registry.Node<BombTorizoHandSetup>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BombTorizoHandSetup"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(__writer);
            }, __reader => new BombTorizoHandSetup(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_BombTorizoHandSetup(__visitor);
            });
        }
    }
    internal static partial class BotwoonWallObjectDraws {
        /// <summary>
        /// Draw family named "Botwoon wall". Each frame's shape comes from
        /// RoomObjectDrawFamily.Defined, which is given BotwoonWallObjectDrawDefinitions.Shapes and
        /// the frame.
        /// </summary>
        internal static RoomObjectDrawFamily<BotwoonWallDraw> Family { get; } = new("Botwoon wall",
            frame => RoomObjectDrawFamily<BotwoonWallDraw>.Defined(BotwoonWallObjectDrawDefinitions.Shapes, frame));
        /// <summary>
        /// Registers the BotwoonWallDraw enum and the family type, then catalogs Family by name.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BotwoonWallObjectDraws))) return;
            __registry.Name(typeof(BotwoonWallObjectDraws), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDraws"));
            __registry.Enum<BotwoonWallDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"));
            RoomObjectDrawFamily<BotwoonWallDraw>.__StateRegister(__registry);
            __registry.Enum<BotwoonWallDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"));
            RoomObjectDrawFamily<BotwoonWallDraw>.__StateRegister(__registry);
            __registry.Catalog(typeof(BotwoonWallObjectDraws), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDraws"),
                new global::SuperMetroid.Core.StateGraphCatalogMember("Family", () => Family));
        }

        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BotwoonWallObjectDraws));
    }
    internal static partial class BotwoonWallObjectDrawDefinitions {
        /// <summary>
        /// Frame draw for the Clear frame, taken from the shared Botwoon wall family.
        /// </summary>
        internal static RoomObjectFrameDraw<BotwoonWallDraw> Clear { get; } = BotwoonWallObjectDraws.Family.Of(BotwoonWallDraw.Clear);
        /// <summary>
        /// Shape built by RoomBlockShapes.Column with 9 and Air collision. It is used only as the
        /// Clear entry in Shapes.
        /// </summary>
        private static readonly RoomBlockShape ClearedWall = RoomBlockShapes.Column(9, global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType.Air);
        /// <summary>
        /// Holds a single entry, Clear, so it is the only frame with a shape defined here.
        /// </summary>
        internal static readonly System.Collections.Generic.Dictionary<BotwoonWallDraw, RoomBlockShape> Shapes = new() { [BotwoonWallDraw.Clear] = ClearedWall };
        /// <summary>
        /// Registers the frame enum, the frame-draw type and the dictionary type, then catalogs all
        /// three statics, including the private ClearedWall.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(BotwoonWallObjectDrawDefinitions))) return;
            __registry.Name(typeof(BotwoonWallObjectDrawDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDrawDefinitions"));
            __registry.Enum<BotwoonWallDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"));
            RoomObjectFrameDraw<BotwoonWallDraw>.__StateRegister(__registry);
            __registry.Dictionary<BotwoonWallDraw, RoomBlockShape>();
            __registry.Enum<BotwoonWallDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"));
            RoomObjectFrameDraw<BotwoonWallDraw>.__StateRegister(__registry);
            __registry.Dictionary<BotwoonWallDraw, RoomBlockShape>();
            __registry.Catalog(typeof(BotwoonWallObjectDrawDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDrawDefinitions"),
                new global::SuperMetroid.Core.StateGraphCatalogMember("Clear", () => Clear),
                new global::SuperMetroid.Core.StateGraphCatalogMember("ClearedWall", () => ClearedWall),
                new global::SuperMetroid.Core.StateGraphCatalogMember("Shapes", () => Shapes));
        }

        /// <summary>
        /// Like the other catalog markers, this runs Mark for this type during static field
        /// initialisation.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BotwoonWallObjectDrawDefinitions));
    }
    internal static partial class CollectibleCapacityDefinitions {
        /// <summary>
        /// Each of the three constants is 5. As const values, they are copied into the code that
        /// uses them at compile time.
        /// </summary>
        internal const int MissileTankMissiles = 5;
        internal const int SuperMissileTankSuperMissiles = 5;
        internal const int PowerBombTankPowerBombs = 5;
        /// <summary>
        /// Only names the type; the constants are not catalogued.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(CollectibleCapacityDefinitions))) return;
            __registry.Name(typeof(CollectibleCapacityDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleCapacityDefinitions"));
        }
    }
}
