/*
 * Holds the tables that decide what a bomb does to level blocks, and registers each type with a
 * state-graph registry so that its data can be named, written and read back. Two key classes give
 * text names to enums, IsBreak and ChangeFor look reactions up in fixed tables, and
 * BombBlockRestoreDraw turns a block arrangement into its restored shape. Each __StateRegister
 * calls Begin first and registers nothing more when Begin returns false. Static fields initialize
 * in the order written, so each catalog is marked only after its tables exist, and Changes can
 * read SpeedBlockLookalikes.
 */
namespace SuperMetroid.Core.Rooms.LevelData
{
    internal static partial class BombableReactionKeys
    {
        /// <summary>
        /// Registers the class name, the BombableReaction enum, and the InstalledKeys and Sequence
        /// types it uses, then a catalog whose members read the two tables.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin returns false this method registers nothing; every __StateRegister in
            // this namespace opens with the same check.
            if (!__registry.Begin(typeof(BombableReactionKeys)))
            {
                return;
            }
            // Every StateGraphName here is built with an empty type-argument array, because none
            // of the named types is generic.
            __registry.Name(typeof(BombableReactionKeys), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys", new global::System.Type[0]));
            __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction", new global::System.Type[0]), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>.__StateRegister(__registry);
            __registry.Sequence<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>();
            __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction", new global::System.Type[0]), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>.__StateRegister(__registry);
            __registry.Sequence<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>();
            // Each catalog member reads its static property through a Func when the registry
            // invokes it, rather than handing over a value captured here.
            __registry.Catalog(typeof(BombableReactionKeys), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys", new global::System.Type[0]), new global::SuperMetroid.Core.StateGraphCatalogMember[]{new global::SuperMetroid.Core.StateGraphCatalogMember(Name: "Installed", Read: new global::System.Func<object>(() =>
            {
                return global::SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys.Installed;
            })), new global::SuperMetroid.Core.StateGraphCatalogMember(Name: "ListedOrder", Read: new global::System.Func<object>(() =>
            {
                return global::SuperMetroid.Core.Rooms.LevelData.BombableReactionKeys.ListedOrder;
            }))});
        }

        /// <summary>
        /// The index initializer sets each key through the dictionary indexer, so a repeated key
        /// would silently replace the earlier name rather than throw. The ten entries give each
        /// BombableReaction its own member name.
        /// </summary>
        internal static global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction> Installed { get; } = new global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>(keys: new global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction, string>
        {
            [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak1x1] = "RespawningBreak1x1"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak2x1] = "RespawningBreak2x1"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak1x2] = "RespawningBreak1x2"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak2x2] = "RespawningBreak2x2"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak1x1] = "PermanentBreak1x1"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak2x1] = "PermanentBreak2x1"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak1x2] = "PermanentBreak1x2"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak2x2] = "PermanentBreak2x2"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.Nothing] = "Nothing"
            , [global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.Inert] = "Inert"
        });

        /// <summary>
        /// The array is declared with length 10, so C# rejects the initializer unless it holds
        /// exactly ten elements. The order is respawning breaks 1x1, 2x1, 1x2 and 2x2, then
        /// permanent breaks in the same size order, then Nothing and Inert. ReadOnlyCollection
        /// keeps callers from changing the order.
        /// </summary>
        internal static global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction> ListedOrder { get; } = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>(list: new global::SuperMetroid.Core.Rooms.LevelData.BombableReaction[10]
        {
            global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak1x1
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak2x1
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak1x2
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.RespawningBreak2x2
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak1x1
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak2x1
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak1x2
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.PermanentBreak2x2
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.Nothing
            , global::SuperMetroid.Core.Rooms.LevelData.BombableReaction.Inert
        });

        /// <summary>
        /// Static initializers run in the order written, so Mark is called only after Installed and
        /// ListedOrder hold their values. Moved above them, this field would mark the catalog while
        /// both are still null.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BombableReactionKeys));
    }

    public static partial class BombableReactions
    {
        /// <summary>
        /// A null reaction gives false without touching the table. Otherwise the result is whether
        /// BlockReactionChangeDefinitions.CollisionBomb has an entry for the reaction. For example,
        /// IsBreak(null) is false, and a reaction counts as a break only if it is a key there,
        /// whatever its name suggests.
        /// </summary>
        public static bool IsBreak(global::SuperMetroid.Core.Rooms.LevelData.BombableReaction? reaction)
        {
            return reaction.HasValue && global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChangeDefinitions.CollisionBomb.ContainsKey(reaction.Value);
        }

        /// <summary>
        /// Registers only the class name; this class has no catalog members to list.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BombableReactions)))
            {
                return;
            }
            __registry.Name(typeof(BombableReactions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReactions", new global::System.Type[0]));
        }
    }

    internal readonly partial record struct BombBlockRestoreDraw(global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement Layout) : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Looks Layout up in LinkedRestoreObjectFamily.BombBlockRestored on every read; the struct
        /// holds only Layout and caches nothing.
        /// </summary>
        internal global::SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShape Blocks
        {
            get
            {
                return global::SuperMetroid.Core.Rooms.RoomObjects.LinkedRestoreObjectFamily.BombBlockRestored[Layout];
            }
        }

        /// <summary>
        /// Writes Layout twice: first as the one-field argument block named "(Layout)", then
        /// through the own-field block named "Layout". This order matches packedSchema, so changing
        /// the writes without the schema, or the schema without the writes, makes written data and
        /// schema disagree.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw.__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement>(Layout);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // The count passed to Fields equals the Field and Write pairs that follow it, here
            // one.
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement>(Layout);
        }
        /// <summary>
        /// Empty: the struct's only field is the Layout enum.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }
        private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(__visitor);
        }
        /// <summary>
        /// Describing any value registers its whole type through the static __StateRegister; the
        /// instance itself adds nothing.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw)))
            {
                return;
            }
            // Registers the node with three delegates. Write goes through the argument-first
            // writer, create builds a value from the reader with a default StateGraphRestore, and
            // visit calls the visit method. packedSchema lists the argument entry and the own
            // field in the same order they are written.
            __registry.Node<global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw", new global::System.Type[0]), write: (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(__writer);
            }, create: (__reader) =>
            {
                return new global::SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, visit: (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw(__visitor);
            }, packedSchema: "SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw{(Layout):SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement;Layout:SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement;}");
            // Layout is written with WriteEnum<BlockArrangement>, so that enum is registered here
            // as well.
            __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement", new global::System.Type[0]), false);
        }

        /// <summary>
        /// Both fields name the same struct. The parentheses in "(Layout)" set the argument entry
        /// apart from the plain "Layout" own field, matching the two entries in packedSchema.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw", "Layout");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_BombBlockRestoreDraw_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Rooms.LevelData.BombBlockRestoreDraw", "(Layout)");
    }

    public static partial class BombSpecialBlockReactions
    {
        /// <summary>
        /// Indexes Changes directly, so a reaction missing from the table is left to the
        /// IdentityTable indexer. For example, ChangeFor(RespawningCrumble2x1) returns
        /// CrumbleReveal(RespawningCrumble2x1), ChangeFor(BombRevealsSpeedBlock) returns
        /// BombReveal, and ChangeFor(Solid) returns MadeAtSpawn.
        /// </summary>
        internal static global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange ChangeFor(global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction reaction)
        {
            return Changes[reaction];
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BombSpecialBlockReactions)))
            {
                return;
            }
            __registry.Name(typeof(BombSpecialBlockReactions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions", new global::System.Type[0]));
            __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction", new global::System.Type[0]), false);
            // Registers the generic table types behind SpeedBlockLookalikes and Changes, both
            // keyed by SpecialBlockReaction and holding LastingBlockReactionChange.
            global::SuperMetroid.Core.Compatibility.BombRevealedSpeedBlockLookalikes<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>.__StateRegister(__registry);
            global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>.__StateRegister(__registry);
            __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction", new global::System.Type[0]), false);
            global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>.__StateRegister(__registry);
            global::SuperMetroid.Core.Compatibility.BombRevealedSpeedBlockLookalikes<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>.__StateRegister(__registry);
            // The catalog exposes both private tables by name through Func readers, so the
            // registry can read them even though code outside the class cannot reach the fields.
            __registry.Catalog(typeof(BombSpecialBlockReactions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions", new global::System.Type[0]), new global::SuperMetroid.Core.StateGraphCatalogMember[]{new global::SuperMetroid.Core.StateGraphCatalogMember(Name: "Changes", Read: new global::System.Func<object>(() =>
            {
                return global::SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions.Changes;
            })), new global::SuperMetroid.Core.StateGraphCatalogMember(Name: "SpeedBlockLookalikes", Read: new global::System.Func<object>(() =>
            {
                return global::SuperMetroid.Core.Rooms.LevelData.BombSpecialBlockReactions.SpeedBlockLookalikes;
            }))});
        }

        /// <summary>
        /// Pairs the reactions that look like speed blocks with the change a bomb makes to them,
        /// the same BombReveal that the real speed blocks get. This field must stay above Changes,
        /// whose initializer reads it. Moved below, ShownAsSpeedBlocks would be read from a null
        /// field and type initialization would fail.
        /// </summary>
        private static readonly global::SuperMetroid.Core.Compatibility.BombRevealedSpeedBlockLookalikes<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange> SpeedBlockLookalikes = new global::SuperMetroid.Core.Compatibility.BombRevealedSpeedBlockLookalikes<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>(shownAsSpeedBlocks: new global::System.Collections.Generic.HashSet<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction>
        {
            // BombRevealsSpeedBlock is the only member of the set.
            global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.BombRevealsSpeedBlock
        }, speedBlockReveal: global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal);

        /// <summary>
        /// Joins the 26 explicit entries with one pair per lookalike, then calls ToDictionary,
        /// which throws ArgumentException on a duplicate key. A lookalike must therefore never also
        /// appear in the explicit list. With the single lookalike the table holds 27 entries.
        /// </summary>
        private static readonly global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange> Changes = new global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>(values: global::System.Linq.Enumerable.ToDictionary(source: global::System.Linq.Enumerable.Concat(first: new global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction, global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange>
        {
            // The eight crumble entries each get CrumbleReveal built from the reaction that keys
            // them. The six speed-block variants, whether respawning or permanent, slow or
            // Brinstar, share BombReveal. The twelve remaining entries, from XrayRevealedSolid to
            // LowerNorfairChozoHand, all map to MadeAtSpawn.
            [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble1x1] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble1x1)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble2x1] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble2x1)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble1x2] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble1x2)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble2x2] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningCrumble2x2)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble1x1] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble1x1)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble2x1] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble2x1)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble1x2] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble1x2)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble2x2] = global::SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChanges.CrumbleReveal(reaction: global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentCrumble2x2)
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.RespawningSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.PermanentSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.SlowRespawningSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.SlowPermanentSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.BrinstarRespawningSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.BrinstarPermanentSpeedBlock] = global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDefinitions.BombReveal
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.XrayRevealedSolid] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.CollectibleTrigger] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.MapStationRight] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.MapStationLeft] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.EnergyStationRight] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.EnergyStationLeft] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.MissileStationRight] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.MissileStationLeft] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.SaveStationFloor] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.Solid] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.WreckedShipChozoHand] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
            , [global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction.LowerNorfairChozoHand] = global::SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionChange.MadeAtSpawn
        }, second: global::System.Linq.Enumerable.Select(source: SpeedBlockLookalikes.ShownAsSpeedBlocks, selector: (global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction reaction) => global::System.Collections.Generic.KeyValuePair.Create(key: reaction, value: SpeedBlockLookalikes.SpeedBlockReveal))), keySelector: pair =>
        {
            // Keys and values pass through unchanged; ToDictionary is where a duplicate between
            // the two sources would collide.
            return pair.Key;
        }, elementSelector: pair =>
        {
            return pair.Value;
        }));

        /// <summary>
        /// Placed after both tables, so Mark runs only once SpeedBlockLookalikes and Changes are
        /// assigned.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BombSpecialBlockReactions));
    }

    internal static partial class CollectibleBlockPairKeys
    {
        /// <summary>
        /// Follows the same pattern as BombableReactionKeys, but with one catalog member. It
        /// registers the nested CollectibleBlockPairs.Pair enum under its "+Pair" name, the
        /// InstalledKeys type, and a reader for Installed.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CollectibleBlockPairKeys)))
            {
                return;
            }
            __registry.Name(typeof(CollectibleBlockPairKeys), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys", new global::System.Type[0]));
            __registry.Enum<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair", new global::System.Type[0]), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>.__StateRegister(__registry);
            __registry.Enum<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair", new global::System.Type[0]), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>.__StateRegister(__registry);
            __registry.Catalog(typeof(CollectibleBlockPairKeys), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys", new global::System.Type[0]), new global::SuperMetroid.Core.StateGraphCatalogMember[]{new global::SuperMetroid.Core.StateGraphCatalogMember(Name: "Installed", Read: new global::System.Func<object>(() =>
            {
                return global::SuperMetroid.Core.Rooms.LevelData.CollectibleBlockPairKeys.Installed;
            }))});
        }

        /// <summary>
        /// Four pairs, each keyed by its member name: Solid and the first three doors. A repeated
        /// key in this index initializer would overwrite the earlier name rather than be rejected.
        /// </summary>
        internal static global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair> Installed { get; } = new global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair>(keys: new global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair, string>
        {
            [global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair.Solid] = "Solid"
            , [global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair.FirstDoor] = "FirstDoor"
            , [global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair.SecondDoor] = "SecondDoor"
            , [global::SuperMetroid.Core.Compatibility.CollectibleBlockPairs.Pair.ThirdDoor] = "ThirdDoor"
        });

        /// <summary>
        /// Declared after Installed, the only other static member, so the catalog is marked once
        /// its table is set.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(CollectibleBlockPairKeys));
    }
}
