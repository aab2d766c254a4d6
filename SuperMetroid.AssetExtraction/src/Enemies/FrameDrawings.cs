/*
 * Works out which encounter drawings apply to a given enemy frame or projectile frame, and which
 * looks an encounter draws that frame with. A static table, built once from
 * EncounterArtworkDrawingDefinitions.All, pairs each drawing with its enemy frames and its
 * projectile frames. An enemy frame counts if the drawing lists it or if it is reached by walking
 * room effect actor animations. Of filters that table into an instance holding the matching
 * drawings. For then keeps one encounter's drawings, unions their looks and requires them to agree
 * on artwork ownership. Both the class and its nested record register with a state graph so
 * instances can be written, visited and read back.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Drawings keyed by frame — the same record serving as an enemy's, a room effect actor's, or an
/// encounter projectile's finished look — resolving the looks a frame shows for an encounter, unioning
/// agreeing entries and refusing disagreement.</summary>
internal sealed partial class FrameDrawings : IStateGraphNode
{
    /// <summary>
    /// Built once, in definition order. Each effect actor kind is expanded by starting its
    /// animation with StartingWith, collecting the pictures from the segments with FramesOf, and
    /// keeping only the pictures whose EnemyFrame passes OfType&lt;EnemyFrameId&gt;. A frame that
    /// is both listed and reached through an animation appears once, because the HashSet drops the
    /// duplicate. The sets make each Contains test in Of a hash lookup.
    /// </summary>
    private static readonly ResolvedDrawing[] Entries = EncounterArtworkDrawingDefinitions.All
        .Select(drawing => new ResolvedDrawing(
            drawing,
            new HashSet<EnemyFrameId>(drawing.Frames.Concat(drawing.EffectActors
                .SelectMany(kind => AnimationSegmentFrames.FramesOf(
                    RoomEffectActorAnimations.Segments,
                    RoomEffectActorAnimations.StartingWith(kind)))
                .Select(picture => picture.EnemyFrame).OfType<EnemyFrameId>())),
            new HashSet<EnemyProjectileFrameId>(drawing.Projectiles)))
        .ToArray();

    /// <summary>No drawings — a frame no encounter said to draw.</summary>
    internal static FrameDrawings None { get; } = new([]);

    /// <summary>
    /// The drawings that Of matched, kept in table order. This array may be empty, as in None, and
    /// may mix several encounters; For picks out one encounter.
    /// </summary>
    private readonly EncounterArtworkDrawing[] listed;

    /// <summary>
    /// Stores the array as given. Instances come from None, Of or the state-graph constructor.
    /// </summary>
    private FrameDrawings(EncounterArtworkDrawing[] listed) => this.listed = listed;

    /// <summary>The drawings of enemy frame <paramref name="frame"/>.</summary>
    internal static FrameDrawings Of(EnemyFrameId frame) =>
        new(Entries.Where(entry => entry.Frames.Contains(frame)).Select(entry => entry.Drawing).ToArray());

    /// <summary>The drawings of projectile frame <paramref name="frame"/>.</summary>
    internal static FrameDrawings Of(EnemyProjectileFrameId frame) =>
        new(Entries.Where(entry => entry.Projectiles.Contains(frame)).Select(entry => entry.Drawing).ToArray());

    /// <summary>The looks the encounter draws this frame with, in the order <see cref="EncounterLookUploads"/>
    /// uploads them, and whether the artwork is the look's own — or null when no entry names the encounter.</summary>
    internal FrameDrawnLooks? For(ComposedEncounter encounter)
    {
        // An entry applies to this encounter only if its Encounter equals the argument.
        EncounterArtworkDrawing[] mine = listed.Where(entry => entry.Encounter == encounter).ToArray();
        // Null means this encounter never draws the frame. It is kept apart from a drawn frame
        // with an empty look list.
        if (mine.Length == 0) return null;
        // Collapsing the flags with Distinct leaves exactly one value when all entries agree. For
        // example, true,true becomes [true] and is accepted, while true,false becomes [true,false]
        // and throws.
        bool[] ownerships = mine.Select(entry => entry.ArtworkOfLook).Distinct().ToArray();
        if (ownerships.Length != 1)
            throw new InvalidDataException($"Entries listing a frame for {encounter} disagree on whether its artwork is its look's own.");
        // Looks from all matching entries are merged without repeats and sorted by upload
        // position; OrderBy is stable, so looks with equal positions keep first-seen order. For
        // example, entry A with [L2, L1] and entry B with [L1, L3], where L1, L2 and L3 have
        // positions 0, 1 and 2, give [L1, L2, L3].
        return new FrameDrawnLooks(
            [.. mine.SelectMany(entry => entry.Looks).Distinct()
                .OrderBy(look => EncounterLookUploads.IndexOf(encounter, look))],
            ownerships[0]);
    }

    private sealed partial record ResolvedDrawing(
        EncounterArtworkDrawing Drawing,
        IReadOnlySet<EnemyFrameId> Frames,
        IReadOnlySet<EnemyProjectileFrameId> Projectiles) : IStateGraphNode
    {
        #region State equipment

        /// <summary>
        /// Labels for the record's three members. The first three name the members as fields. The
        /// three with parenthesised names label the same values when they are written in restore
        /// order.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "Drawing");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "Frames");
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "Projectiles");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "(Drawing)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "(Frames)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing", "(Projectiles)");

        /// <summary>
        /// Writes the three positional values under their parenthesised labels, then the same
        /// values again under their plain field labels through the own-field writer. Each block
        /// opens by announcing three fields, and the order Drawing, Frames, Projectiles must match
        /// the labels.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_0);
            __writer.Write(Drawing);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_1);
            __writer.Write(Frames);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_2);
            __writer.Write(Projectiles);
            __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(__writer);
        }

        /// <summary>
        /// Own-field block: each member follows its label, in the same order as the labels were
        /// declared.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_0);
            __writer.Write(Drawing);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_1);
            __writer.Write(Frames);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_2);
            __writer.Write(Projectiles);
        }

        /// <summary>
        /// Reports each member to the visitor as a child under its plain field label, without
        /// writing anything.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_0, Drawing);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_1, Frames);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing_2, Projectiles);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(__visitor);

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Returns at once when Begin returns false. Otherwise it registers the record with its
        /// writer, its reader factory and its visitor. It then registers the enum and set types
        /// that its Frames and Projectiles members use, and passes false for both enums.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ResolvedDrawing))) return;
            __registry.Node<ResolvedDrawing>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.FrameDrawings+ResolvedDrawing"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(__writer), static __reader => new ResolvedDrawing(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_ResolvedDrawing(__visitor));
            __registry.Enum<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            __registry.Set<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>();
            __registry.Enum<SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
            __registry.Set<SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>();
        }

        #endregion
    }

    #region State equipment

    /// <summary>
    /// The single label for FrameDrawings state, covering the listed array.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.FrameDrawings", "listed");

    /// <summary>
    /// FrameDrawings has no parenthesised labels, so writing in restore order is just the own-field
    /// block.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(__writer);

    /// <summary>
    /// Announces one field, then writes the whole listed array under its label.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_0);
        __writer.Write(listed);
    }

    /// <summary>
    /// Exposes listed as the only child of a FrameDrawings node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_0, listed);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(__visitor);

    /// <summary>
    /// Restore constructor: it calls Created(this) before reading anything, then expects one field
    /// under the listed label and reads it back as an EncounterArtworkDrawing array.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private FrameDrawings(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_FrameDrawings_0);
        listed = __reader.Read<global::SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawing[]>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Returns at once when Begin returns false. Otherwise it registers FrameDrawings and the array
    /// types of EncounterArtworkDrawing and ResolvedDrawing, then runs ResolvedDrawing's own
    /// registration so its record, enum and set types are registered too.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(FrameDrawings))) return;
        __registry.Node<FrameDrawings>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.FrameDrawings"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(__writer), static __reader => new FrameDrawings(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_FrameDrawings(__visitor));
        __registry.Array<global::SuperMetroid.AssetExtraction.Enemies.EncounterArtworkDrawing>();
        __registry.Array<ResolvedDrawing>();
        ResolvedDrawing.__StateRegister(__registry);
    }

    #endregion
}
