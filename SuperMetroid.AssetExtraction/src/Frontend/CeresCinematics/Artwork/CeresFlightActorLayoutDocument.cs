/*
 * Defines the versioned JSON document that lists the Ceres flight's actor placements, a loader
 * that turns such a stream into placements, a writer that serializes a document, and the format
 * constants the loader checks against. The document record also takes part in the state graph: its
 * registration method gives the registry a writer, a reader-constructor and a visitor, and the
 * writer and reader handle the same two fields in the same order. Read throws InvalidDataException
 * for malformed JSON, a null document, a version other than CeresFlightActorLayoutFormat.Version,
 * a null actor array, and any non-null placement whose X or Y fails the signed screen-coordinate
 * check.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork
{
    public sealed partial record CeresFlightActorLayoutDocument : IStateGraphNode
    {
        /// <summary>
        /// State-graph key for Version; the reader and writer both pass this key before the value,
        /// so the two sides agree on which field comes next.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_0 =
            new StateGraphField("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutDocument", "Version");

        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_1 =
            new StateGraphField("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutDocument", "Actors");

        /// <summary>
        /// Callers must set both required properties through an object initializer when using this
        /// constructor.
        /// </summary>
        public CeresFlightActorLayoutDocument()
        {
        }

        /// <summary>
        /// Restore constructor used by the reader delegate registered in __StateRegister.
        /// SetsRequiredMembers is needed because this constructor sets Version and Actors itself.
        /// It reads exactly what __StateWriteOwn writes, in the same order: a field count of 2, the
        /// Version key and an int, then the Actors key and the array. Reordering either side alone
        /// breaks restore.
        /// </summary>
        [SetsRequiredMembers]
        private CeresFlightActorLayoutDocument(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // The new object is reported to the reader before any of its fields are read.
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_0);
            Version = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_1);
            Actors = __reader.Read<CeresFlightActorPlacement[]>();
        }

        public required int Version { get; init; }
        public required CeresFlightActorPlacement[] Actors { get; init; }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// When Begin returns false, this method returns without registering anything further.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightActorLayoutDocument)))
                return;
            __registry.Node<CeresFlightActorLayoutDocument>(
                new StateGraphName(
                    "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutDocument",
                    Array.Empty<Type>()),
                (IStateGraphWriter __writer, CeresFlightActorLayoutDocument __value) =>
                    __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(__writer),
                (IStateGraphReader __reader) => new CeresFlightActorLayoutDocument(__reader, default(StateGraphRestore)),
                (CeresFlightActorLayoutDocument __value, IStateGraphVisitor __visitor) =>
                    __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(__visitor),
                null);
            // Registers the array type held by Actors, which the writer and reader pass through
            // Write and Read.
            __registry.Array<CeresFlightActorPlacement>();
        }

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_0);
            __writer.WriteScalar<int>(Version);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_1);
            __writer.Write(Actors);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(IStateGraphVisitor __visitor)
        {
            // Only Actors is visited as a child, because Version is an int written as a scalar.
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument_1, Actors);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_CeresCinematics_Artwork_CeresFlightActorLayoutDocument(__visitor);
        }
    }

    public static partial class CeresFlightActorLayoutFile
    {
        /// <summary>
        /// Deserializes the whole stream, validates the version and each placement's coordinates,
        /// and only then wraps the actor array in CeresFlightActorPlacements.
        /// </summary>
        public static CeresFlightActorPlacements Read(Stream json)
        {
            Ensure.NotNull(json, nameof(json));
            CeresFlightActorLayoutDocument document;
            try
            {
                document = JsonSerializer.Deserialize(json,
                    AssetExtractionJson.Info<CeresFlightActorLayoutDocument>(ArtworkJson.Options))
                    ?? throw new InvalidDataException("Ceres flight actor layout is null.");
            }
            catch (JsonException exception)
            {
                // JSON parse errors are rethrown as InvalidDataException with the original as the
                // inner exception, so callers catch one exception type for bad content. A null
                // document throws from inside the try, and that throw is not caught here.
                throw new InvalidDataException("Invalid Ceres flight actor layout JSON.", exception);
            }
            // Version must equal CeresFlightActorLayoutFormat.Version, which is 3. A file stating
            // 2 or 4 is rejected here even if its actors are well formed. An actor array given as
            // JSON null is also rejected.
            if (document.Version != CeresFlightActorLayoutFormat.Version || document.Actors is null)
                throw new InvalidDataException("Ceres flight requires a placement for each of its five rear-view actors.");
            foreach (CeresFlightActorPlacement placement in document.Actors)
            {
                // Null entries skip this check and are passed on unchanged. For every other entry,
                // X and Y must each pass CeresActorScreenCoordinate.IsSigned, and the first
                // failing placement's Role appears in the message.
                if (placement is not null
                    && (!CeresActorScreenCoordinate.IsSigned(placement.X)
                        || !CeresActorScreenCoordinate.IsSigned(placement.Y)))
                {
                    throw new InvalidDataException(
                        $"The Ceres flight's {placement.Role} actor must start at signed screen-pixel coordinates.");
                }
            }
            return new CeresFlightActorPlacements(document.Actors);
        }

        public static void Write(Stream json, CeresFlightActorLayoutDocument document)
        {
            Ensure.NotNull(json, nameof(json));
            // Uses the same type info and options as Read, so both directions share one JSON
            // contract. The whole document is buffered as UTF-8 bytes and then written to the
            // stream in a single call.
            byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(
                document,
                AssetExtractionJson.Info<CeresFlightActorLayoutDocument>(ArtworkJson.Options));
            json.Write(bytes);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightActorLayoutFile)))
                return;
            __registry.Name(typeof(CeresFlightActorLayoutFile), new StateGraphName(
                "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutFile",
                Array.Empty<Type>()));
        }
    }

    public static partial class CeresFlightActorLayoutFormat
    {
        /// <summary>
        /// Read rejects any document whose Version differs from this value.
        /// </summary>
        public const int Version = 3;
        public const string FileName = "ceres-flight-actors.json";

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightActorLayoutFormat)))
                return;
            __registry.Name(typeof(CeresFlightActorLayoutFormat), new StateGraphName(
                "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightActorLayoutFormat",
                Array.Empty<Type>()));
        }
    }
}
