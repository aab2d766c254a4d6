/*
 * Builds fixed lookup tables that give, for each block reaction value, slope geometry or extension
 * offset, a RoomBlockReadings record with only that one reading set, and exposes them to a
 * state-graph registry. The static constructor fills all nine tables once and then marks the class
 * as initialized. __StateRegister declares to the registry the key and value types of each table,
 * then a catalog whose entries read the live fields. The extension table runs from -128 to 127,
 * 256 keys in all.
 */
namespace SuperMetroid.Core.Rooms.LevelData
{
    internal static partial class RoomBlockReadingDefinitions
    {
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<ShootableReaction, RoomBlockReadings> Shootable;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<BombableReaction, RoomBlockReadings> Bombable;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<SpecialBlockReaction, RoomBlockReadings> Special;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<SpecialAirReaction, RoomBlockReadings> SpecialAir;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<SpikeReaction, RoomBlockReadings> Spike;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<GrappleReaction, RoomBlockReadings> Grapple;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<SlopeGeometry, RoomBlockReadings> Slope;
        internal static readonly System.Collections.Generic.IReadOnlyDictionary<int, RoomBlockReadings> Extension;
        internal static readonly System.Collections.Generic.IReadOnlyList<AreaBlockReadings> InAreas;
        private static readonly bool __StateCatalogInitialized;

        /// <summary>
        /// A block at rest: it ignores nothing and yields to nothing (its shots do nothing), with no
        /// slope and no extension. Each table entry is this with only its own reading set, so a
        /// block holds the one reaction, slope or extension its cell names. No area casts a block
        /// in its own way, so InAreas is empty and every behaviour means the same in each area.
        /// </summary>
        static RoomBlockReadingDefinitions()
        {
            // Every table starts from this value, and `with` makes a separate record for each
            // entry. Changing a default here changes every entry in every table except in the one
            // field that entry overrides.
            RoomBlockReadings rest = new(ShootableReaction.Nothing, null, null, null, null, null, default, 0);
            // Enum.GetValues yields a value for each declared name. If an enum had two names with
            // the same value, ToDictionary would throw on the duplicate key and the type
            // initializer would fail.
            Shootable = Enum.GetValues<ShootableReaction>().ToDictionary(reaction => reaction, reaction => rest with { Shootable = reaction });
            Bombable = Enum.GetValues<BombableReaction>().ToDictionary(reaction => reaction, reaction => rest with { Bombable = reaction });
            Special = Enum.GetValues<SpecialBlockReaction>().ToDictionary(reaction => reaction, reaction => rest with { Special = reaction });
            SpecialAir = Enum.GetValues<SpecialAirReaction>().ToDictionary(reaction => reaction, reaction => rest with { SpecialAir = reaction });
            Spike = Enum.GetValues<SpikeReaction>().ToDictionary(reaction => reaction, reaction => rest with { Spike = reaction });
            Grapple = Enum.GetValues<GrappleReaction>().ToDictionary(reaction => reaction, reaction => rest with { Grapple = reaction });
            // Each shape is paired with every BlockMirroring value. For example, 3 shapes and 2
            // mirrorings give 6 keys. This relies on SlopeGeometry treating different pairs as
            // unequal, or ToDictionary throws.
            Slope = SlopeShapeDefinitions.All
                .SelectMany(shape => Enum.GetValues<BlockMirroring>().Select(mirroring => new SlopeGeometry(shape, mirroring)))
                .ToDictionary(slope => slope, slope => rest with { Slope = slope });
            // A block's extension offset is one signed byte of its cell.
            Extension = Enumerable.Range(sbyte.MinValue, 256).ToDictionary(offset => offset, offset => rest with { ExtensionOffset = offset });
            InAreas = [];
            // This runs last, so the mark is made only after every table above has been assigned.
            // If any table build throws, no mark is made.
            __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomBlockReadingDefinitions));
        }

        /// <summary>
        /// Because the class has an explicit static constructor, calling this method runs that
        /// constructor first. The tables therefore exist before anything below refers to them.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, the method returns and registers nothing for this class.
            if (!__registry.Begin(typeof(RoomBlockReadingDefinitions))) return;
            __registry.Name(typeof(RoomBlockReadingDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadingDefinitions"));
            // Each Enum call names a key type, and the Map call after it declares the matching
            // dictionary field's type with RoomBlockReadings as values.
            __registry.Enum<ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction"), false);
            __registry.Map<ShootableReaction, RoomBlockReadings>();
            __registry.Enum<BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction"), false);
            __registry.Map<BombableReaction, RoomBlockReadings>();
            __registry.Enum<SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction"), false);
            __registry.Map<SpecialBlockReaction, RoomBlockReadings>();
            __registry.Enum<SpecialAirReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction"), false);
            __registry.Map<SpecialAirReaction, RoomBlockReadings>();
            __registry.Enum<SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"), false);
            __registry.Map<SpikeReaction, RoomBlockReadings>();
            __registry.Enum<GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction"), false);
            __registry.Map<GrappleReaction, RoomBlockReadings>();
            // The Slope and Extension keys are SlopeGeometry and int, not enums, so only their map
            // types are declared.
            __registry.Map<SlopeGeometry, RoomBlockReadings>();
            __registry.Map<int, RoomBlockReadings>();
            // This declares the element type of the InAreas list.
            __registry.Sequence<AreaBlockReadings>();
            // From here the same nine field types are declared again, in the alphabetical order of
            // their field names: Bombable, Extension, Grapple, InAreas, Shootable, Slope, Special,
            // SpecialAir and Spike.
            __registry.Enum<BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction"), false);
            __registry.Map<BombableReaction, RoomBlockReadings>();
            __registry.Map<int, RoomBlockReadings>();
            __registry.Enum<GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction"), false);
            __registry.Map<GrappleReaction, RoomBlockReadings>();
            __registry.Sequence<AreaBlockReadings>();
            __registry.Enum<ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction"), false);
            __registry.Map<ShootableReaction, RoomBlockReadings>();
            __registry.Map<SlopeGeometry, RoomBlockReadings>();
            __registry.Enum<SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction"), false);
            __registry.Map<SpecialBlockReaction, RoomBlockReadings>();
            __registry.Enum<SpecialAirReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction"), false);
            __registry.Map<SpecialAirReaction, RoomBlockReadings>();
            __registry.Enum<SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"), false);
            __registry.Map<SpikeReaction, RoomBlockReadings>();
            // Each catalog member pairs a field name with a lambda. The lambda reads the static
            // field each time it is invoked rather than capturing a copy at registration. The
            // names are listed alphabetically and must match the field names exactly.
            __registry.Catalog(typeof(RoomBlockReadingDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadingDefinitions"), new StateGraphCatalogMember[]
            {
                new StateGraphCatalogMember("Bombable", () =>
                {
                    return Bombable;
                }), new StateGraphCatalogMember("Extension", () =>
                {
                    return Extension;
                }), new StateGraphCatalogMember("Grapple", () =>
                {
                    return Grapple;
                }), new StateGraphCatalogMember("InAreas", () =>
                {
                    // InAreas is always empty, so this member yields a list with no elements.
                    return InAreas;
                }), new StateGraphCatalogMember("Shootable", () =>
                {
                    return Shootable;
                }), new StateGraphCatalogMember("Slope", () =>
                {
                    return Slope;
                }), new StateGraphCatalogMember("Special", () =>
                {
                    return Special;
                }), new StateGraphCatalogMember("SpecialAir", () =>
                {
                    return SpecialAir;
                }), new StateGraphCatalogMember("Spike", () =>
                {
                    // Spike is the last member, which keeps the alphabetical order used above.
                    return Spike;
                })
            });
        }
    }
}
