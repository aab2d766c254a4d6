/*
 * Defines the versioned document that holds the Ceres flight's sprite frames as a map from string
 * keys to arrays of SpriteVisualPart, plus constants for its format version and file name. The
 * record joins the state graph the same way the actor layout document does. __StateRegister gives
 * the registry a writer, a reader-constructor and a visitor, and also registers the part array and
 * the dictionary type used by Frames. Writer and reader both handle Version and then Frames, and
 * only Frames is visited as a child.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork
{
    public sealed partial record CeresFlightSpriteDocument : IStateGraphNode
    {
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_0 =
            new StateGraphField("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDocument", "Version");

        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_1 =
            new StateGraphField("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDocument", "Frames");

        /// <summary>
        /// Callers set both required properties through an object initializer when using this
        /// constructor.
        /// </summary>
        public CeresFlightSpriteDocument()
        {
        }

        /// <summary>
        /// Restore path used by the registered reader delegate. After Created(this), it reads a
        /// field count of 2, then Version as an int scalar, then Frames as a dictionary. This
        /// mirrors __StateWriteOwn step for step, so a change to one must be matched in the other.
        /// </summary>
        [SetsRequiredMembers]
        private CeresFlightSpriteDocument(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_0);
            Version = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_1);
            Frames = __reader.Read<Dictionary<string, SpriteVisualPart[]>>();
        }

        public required int Version { get; init; }

        /// <summary>
        /// Each entry maps a string key to an array of SpriteVisualPart. The state graph needs both
        /// the array type and the dictionary type registered for this value.
        /// </summary>
        public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// When Begin returns false, this method returns before the node, array and dictionary
        /// registrations.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightSpriteDocument)))
                return;
            __registry.Node<CeresFlightSpriteDocument>(
                new StateGraphName(
                    "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteDocument",
                    Array.Empty<Type>()),
                (IStateGraphWriter __writer, CeresFlightSpriteDocument __value) =>
                    __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(__writer),
                (IStateGraphReader __reader) => new CeresFlightSpriteDocument(__reader, default(StateGraphRestore)),
                (CeresFlightSpriteDocument __value, IStateGraphVisitor __visitor) =>
                    __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(__visitor),
                null);
            // Registers the value types nested inside Frames: first the element array, then the
            // dictionary that holds those arrays.
            __registry.Array<SpriteVisualPart>();
            __registry.Dictionary<string, SpriteVisualPart[]>();
        }

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_0);
            __writer.WriteScalar<int>(Version);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_1);
            // Frames is written after Version, matching the order in which the restore constructor
            // reads.
            __writer.Write(Frames);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(IStateGraphVisitor __visitor)
        {
            // Frames is the only child, because Version is a scalar.
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument_1, Frames);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightSpriteDocument(__visitor);
        }
    }

    public static partial class CeresFlightSpriteFormat
    {
        /// <summary>
        /// Format version 1 for the sprite file, kept separately from the actor layout's version 3.
        /// </summary>
        public const int Version = 1;
        public const string FileName = "ceres-flight-sprites.json";

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightSpriteFormat)))
                return;
            __registry.Name(typeof(CeresFlightSpriteFormat), new StateGraphName(
                "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightSpriteFormat",
                Array.Empty<Type>()));
        }
    }
}
