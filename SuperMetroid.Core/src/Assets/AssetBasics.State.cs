/*
 * Describes to a state graph how to save, restore and walk the scene-colour and artwork types,
 * with warning CS0612 (use of obsolete members) silenced until the matching restore at the end.
 * Each type keeps static StateGraphField descriptors, a write path that emits its fields in a
 * fixed order, a visit path that reports fields holding references, and, where one appears, a
 * constructor that reads the fields back in that same order. A static __StateRegister, also
 * reached through the explicit IStateGraphNode.Describe, hands these to the registry as delegates,
 * along with the array, dictionary and enum shapes the fields use. ColourLevel writes the
 * ColourEffect base's fields after its own and ColourSubstitution writes them before, while both
 * visit the base first.
 */
#pragma warning disable CS0612

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    public readonly partial record struct ColourKey
    {
        /// <summary>
        /// Descriptors for the Colour and Region properties. The parenthesised pair below names the
        /// same two values as constructor arguments, so each value is written twice under different
        /// field names.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourKey_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourKey", "Colour");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourKey_1 = new StateGraphField("SuperMetroid.Core.Assets.ColourKey", "Region");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ColourKey_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourKey", "(Colour)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ColourKey_1 = new StateGraphField("SuperMetroid.Core.Assets.ColourKey", "(Region)");

        /// <summary>
        /// Writes the argument pair and then the property pair: four values in two groups of two.
        /// Colour goes through WriteValue as a nested RgbColor, and Region, an int, goes through
        /// WriteScalar. The schema string registered below lists the same four fields in this
        /// order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourKey(IStateGraphWriter __writer)
        {
            // Fields(2) announces the group size before the two Field and write pairs, so the
            // count has to match the pairs that follow.
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ColourKey_0);
            __writer.WriteValue(this.Colour);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ColourKey_1);
            __writer.WriteScalar(this.Region);
            this.__StateWriteOwn_SuperMetroid_Core_Assets_ColourKey(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourKey(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourKey_0);
            __writer.WriteValue(this.Colour);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourKey_1);
            __writer.WriteScalar(this.Region);
        }

        /// <summary>
        /// Empty, so a visit of a ColourKey reports no children.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourKey(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Assets_ColourKey(IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Assets_ColourKey(__visitor);
        }
        /// <summary>
        /// Lets a value describe its own type by forwarding to the static registration.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin gates everything after it: when it returns false, the method returns before
            // anything is registered.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.ColourKey)))
            {
                return;
            }

            // Registers the name, then a writer that uses the restore-order path, then a reader
            // that builds the value with a default StateGraphRestore, then a visitor. Last comes a
            // schema string of the four written fields, with RgbColor's Red, Green and Blue
            // spelled out inline.
            __registry.Node<global::SuperMetroid.Core.Assets.ColourKey>(new StateGraphName("SuperMetroid.Core.Assets.ColourKey")
            , (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Assets.ColourKey __value) =>
            {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourKey(__writer);
                }
            , (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                    return new global::SuperMetroid.Core.Assets.ColourKey(__reader, default(StateGraphRestore));
                }
            , (global::SuperMetroid.Core.Assets.ColourKey __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                    __value.__StateVisit_SuperMetroid_Core_Assets_ColourKey(__visitor);
                }
            , "SuperMetroid.Core.Assets.ColourKey{(Colour):SuperMetroid.Core.Assets.RgbColor{Red:int;Green:int;Blue:int;};(Region):int;Colour:SuperMetroid.Core.Assets.RgbColor{Red:int;Green:int;Blue:int;};Region:int;}");
        }
    }
}

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    public sealed partial class ColourKeyPlaces
    {
        /// <summary>
        /// Field names match the private arrays. For each entry, colours holds the stored pixel,
        /// regions its region, and places the recorded place, or null for an empty entry.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourKeyPlaces", "colours");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_1 = new StateGraphField("SuperMetroid.Core.Assets.ColourKeyPlaces", "regions");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_2 = new StateGraphField("SuperMetroid.Core.Assets.ColourKeyPlaces", "places");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourKeyPlaces(IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Assets_ColourKeyPlaces(__writer);
        }

        /// <summary>
        /// Writes the three arrays whole, in the order colours, regions, places. The reading
        /// constructor reads them back in that order, so the two have to change together.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourKeyPlaces(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_0);
            __writer.Write(this.colours);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_1);
            __writer.Write(this.regions);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_2);
            __writer.Write(this.places);
        }

        /// <summary>
        /// Reports each of the three arrays as a child under its own field.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourKeyPlaces(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_0, this.colours);
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_1, this.regions);
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_2, this.places);
        }

        private void __StateVisit_SuperMetroid_Core_Assets_ColourKeyPlaces(IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Assets_ColourKeyPlaces(__visitor);
        }

        /// <summary>
        /// Restores a table without running the public constructor's Clear, so recorded places come
        /// back as they were saved. The arrays allocated by the field initializers are replaced by
        /// the ones read.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ColourKeyPlaces(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Hands the new instance to the reader before any of its fields is read.
            __reader.Created(this);
            __reader.Fields(3);
            __reader.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_0);
            this.colours = __reader.Read<global::SuperMetroid.Core.Assets.RgbaPixel[]>();
            __reader.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_1);
            this.regions = __reader.Read<int[]>();
            __reader.Field(__StateField_SuperMetroid_Core_Assets_ColourKeyPlaces_2);
            this.places = __reader.Read<int?[]>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.ColourKeyPlaces)))
            {
                return;
            }

            // Unlike ColourKey, no schema string is passed here; the last argument is null.
            __registry.Node<global::SuperMetroid.Core.Assets.ColourKeyPlaces>(new StateGraphName("SuperMetroid.Core.Assets.ColourKeyPlaces")
            , (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Assets.ColourKeyPlaces __value) =>
            {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourKeyPlaces(__writer);
                }
            , (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                    return new global::SuperMetroid.Core.Assets.ColourKeyPlaces(__reader, default(StateGraphRestore));
                }
            , (global::SuperMetroid.Core.Assets.ColourKeyPlaces __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                    __value.__StateVisit_SuperMetroid_Core_Assets_ColourKeyPlaces(__visitor);
                }
            , null);
            // Registers the array shapes used by the three fields: RgbaPixel[], int[] and int?[].
            __registry.Array<global::SuperMetroid.Core.Assets.RgbaPixel>();
            __registry.Array<int>();
            __registry.Array<int?>();
        }
    }
}

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    public sealed partial record ColourLevel
    {
        /// <summary>
        /// Level is written twice: once under its property name and once as the parenthesised
        /// constructor argument.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourLevel_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourLevel", "Level");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_ColourLevel_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourLevel", "(Level)");

        /// <summary>
        /// Writes the argument, then the property, then the ColourEffect base's fields through the
        /// base's own-all path. Here the base's state comes last, unlike ColourSubstitution, which
        /// writes the base first.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourLevel(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_ColourLevel_0);
            __writer.WriteValue(this.Level);
            this.__StateWriteOwn_SuperMetroid_Core_Assets_ColourLevel(__writer);
            base.__StateWriteOwnAll_SuperMetroid_Core_Assets_ColourEffect(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourLevel(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourLevel_0);
            __writer.WriteValue(this.Level);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourLevel(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits the base's children before its own. The own visit is empty, so only the base
        /// contributes children.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Assets_ColourLevel(IStateGraphVisitor __visitor)
        {
            base.__StateVisit_SuperMetroid_Core_Assets_ColourEffect(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Assets_ColourLevel(__visitor);
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.ColourLevel)))
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Assets.ColourLevel>(new StateGraphName("SuperMetroid.Core.Assets.ColourLevel")
            , (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Assets.ColourLevel __value) =>
            {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourLevel(__writer);
                }
            , (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                    return new global::SuperMetroid.Core.Assets.ColourLevel(__reader, default(StateGraphRestore));
                }
            , (global::SuperMetroid.Core.Assets.ColourLevel __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                    __value.__StateVisit_SuperMetroid_Core_Assets_ColourLevel(__visitor);
                }
            , null);
        }
    }
}

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    public sealed partial record ColourSubstitution
    {
        /// <summary>
        /// Descriptor for the colour map, the only field of the record's own.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_ColourSubstitution_0 = new StateGraphField("SuperMetroid.Core.Assets.ColourSubstitution", "ShownInPlaceOf");

        /// <summary>
        /// Writes the base's restore-order state first and then ShownInPlaceOf. This matches the
        /// reading constructor, in which the base constructor reads before this body does.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourSubstitution(IStateGraphWriter __writer)
        {
            base.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourEffect(__writer);
            this.__StateWriteOwn_SuperMetroid_Core_Assets_ColourSubstitution(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Assets_ColourSubstitution(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_ColourSubstitution_0);
            __writer.Write(this.ShownInPlaceOf);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Assets_ColourSubstitution(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_ColourSubstitution_0, this.ShownInPlaceOf);
        }

        private void __StateVisit_SuperMetroid_Core_Assets_ColourSubstitution(IStateGraphVisitor __visitor)
        {
            base.__StateVisit_SuperMetroid_Core_Assets_ColourEffect(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Assets_ColourSubstitution(__visitor);
        }

        /// <summary>
        /// Chains to the base's reading constructor, so the base fields are read before
        /// ShownInPlaceOf. The public constructor's Ensure.NotNull check is not run on this path.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ColourSubstitution(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Assets_ColourSubstitution_0);
            this.ShownInPlaceOf = __reader.Read<global::System.Collections.Immutable.ImmutableDictionary<global::SuperMetroid.Core.Assets.RgbColor, global::SuperMetroid.Core.Assets.RgbColor>>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.ColourSubstitution)))
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Assets.ColourSubstitution>(new StateGraphName("SuperMetroid.Core.Assets.ColourSubstitution")
            , (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Assets.ColourSubstitution __value) =>
            {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_ColourSubstitution(__writer);
                }
            , (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                    return new global::SuperMetroid.Core.Assets.ColourSubstitution(__reader, default(StateGraphRestore));
                }
            , (global::SuperMetroid.Core.Assets.ColourSubstitution __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                    __value.__StateVisit_SuperMetroid_Core_Assets_ColourSubstitution(__visitor);
                }
            , null);
            // Registers the ImmutableDictionary<RgbColor, RgbColor> shape that ShownInPlaceOf is
            // read as.
            __registry.ImmutableDictionary<global::SuperMetroid.Core.Assets.RgbColor, global::SuperMetroid.Core.Assets.RgbColor>();
        }
    }
}

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    public sealed partial class CorpseRotPicture
    {
        /// <summary>
        /// Descriptor for the single rows array.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_CorpseRotPicture_0 = new StateGraphField("SuperMetroid.Core.Assets.CorpseRotPicture", "rows");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_CorpseRotPicture(IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Assets_CorpseRotPicture(__writer);
        }

        /// <summary>
        /// Writes the whole rows array, nulls included, as one field.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Assets_CorpseRotPicture(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_CorpseRotPicture_0);
            __writer.Write(this.rows);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Assets_CorpseRotPicture(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_CorpseRotPicture_0, this.rows);
        }

        private void __StateVisit_SuperMetroid_Core_Assets_CorpseRotPicture(IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Assets_CorpseRotPicture(__visitor);
        }

        /// <summary>
        /// Reads rows straight into the field without going through the internal constructor. Its
        /// checks are not made here: that rows is non-empty and that each shown index is below the
        /// row count. Nor is its copy taken, so the restored picture holds the array the reader
        /// returns.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private CorpseRotPicture(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Assets_CorpseRotPicture_0);
            this.rows = __reader.Read<int?[]>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.CorpseRotPicture)))
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Assets.CorpseRotPicture>(new StateGraphName("SuperMetroid.Core.Assets.CorpseRotPicture")
            , (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Assets.CorpseRotPicture __value) =>
            {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_CorpseRotPicture(__writer);
                }
            , (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                    return new global::SuperMetroid.Core.Assets.CorpseRotPicture(__reader, default(StateGraphRestore));
                }
            , (global::SuperMetroid.Core.Assets.CorpseRotPicture __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                    __value.__StateVisit_SuperMetroid_Core_Assets_CorpseRotPicture(__visitor);
                }
            , null);
            // Registers int?[], the shape of rows.
            __registry.Array<int?>();
        }
    }
}

namespace SuperMetroid.Core.Assets
{
    using SuperMetroid.Core;

    internal static partial class EncounterArtworkKeys
    {
        /// <summary>
        /// Runs StateGraphCatalogInitializations.Mark for this type during static initialisation
        /// and stores the returned bool in the field.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Assets.EncounterArtworkKeys));

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Assets.EncounterArtworkKeys)))
            {
                return;
            }

            // A static class has no instances to write, so it is registered by name and as a
            // catalog rather than as a Node.
            __registry.Name(typeof(global::SuperMetroid.Core.Assets.EncounterArtworkKeys), new StateGraphName("SuperMetroid.Core.Assets.EncounterArtworkKeys"));
            // Registers three things: EncounterArtwork as an enum,
            // InstalledKeys<EncounterArtwork>, and a sequence of EncounterArtwork. These cover the
            // types returned by Installed and ListedOrder.
            __registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new StateGraphName("SuperMetroid.Core.Assets.EncounterArtwork"), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Assets.EncounterArtwork>.__StateRegister(__registry);
            __registry.Sequence<global::SuperMetroid.Core.Assets.EncounterArtwork>();
            // The same three registrations again, identical to the group above.
            __registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new StateGraphName("SuperMetroid.Core.Assets.EncounterArtwork"), false);
            global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Assets.EncounterArtwork>.__StateRegister(__registry);
            __registry.Sequence<global::SuperMetroid.Core.Assets.EncounterArtwork>();
            // Each catalog member pairs a name with a lambda, so the static property is read only
            // when the lambda runs. Each get-only property returns the single instance its
            // initializer stored.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Assets.EncounterArtworkKeys), new StateGraphName("SuperMetroid.Core.Assets.EncounterArtworkKeys"), new StateGraphCatalogMember("Installed", () => global::SuperMetroid.Core.Assets.EncounterArtworkKeys.Installed), new StateGraphCatalogMember("ListedOrder", () => global::SuperMetroid.Core.Assets.EncounterArtworkKeys.ListedOrder));
        }
    }
}
#pragma warning restore CS0612
