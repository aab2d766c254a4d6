using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;                                        // SuperMetroid.Core — seam import
using SuperMetroid.Core.Spatial;                                // Position16<ScreenPixels> anchors
namespace SuperMetroid.AssetExtraction.Hud;                     // hud asset namespace
#nullable enable                                                // nullable — annotated reference types in this file
public sealed partial record GameplayHudLayoutDocument : IStateGraphNode { // record — IStateGraphNode
    /// <summary>
    /// Each field identity pairs a literal type name with the property name. Renaming a property
    /// through nameof changes its identity, and state already written under the old name would then
    /// no longer bind on restore.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_0 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(Version)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_1 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(EnergyTankCorners)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_2 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(HealthAnchor)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_3 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(MissileAmmoAnchor)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_4 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(SuperMissileAmmoAnchor)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_5 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(PowerBombAmmoAnchor)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_6 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(AutoReserveCorner)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_7 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(IconAnchors)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_8 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(IconsShowOverTemplate)); // static — fully qualified type metadata
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_9 = new( // field — static per-type metadata
        "SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument", nameof(MinimapAnchor)); // static — fully qualified type metadata
    public required int Version { get; init; }                  // int — layout version
    /// <summary>
    /// The default! initializer only silences the nullable warning. Because the property is
    /// required, callers still have to set it through an initializer or the restore constructor.
    /// </summary>
    public required Position16<ScreenPixels>[] EnergyTankCorners { get; init; } = default!; // array — energy tank anchor list
    public required Position16<ScreenPixels> HealthAnchor { get; init; } // Position16 — health anchor
    public required Position16<ScreenPixels> MissileAmmoAnchor { get; init; } // Position16 — missile ammo anchor
    public required Position16<ScreenPixels> SuperMissileAmmoAnchor { get; init; } // Position16 — super-missile ammo anchor
    public required Position16<ScreenPixels> PowerBombAmmoAnchor { get; init; } // Position16 — power-bomb ammo anchor
    public required Position16<ScreenPixels> AutoReserveCorner { get; init; } // Position16 — AUTO reserve icon anchor
    /// <summary>
    /// Icon names are the keys, and they match the keys of IconsShowOverTemplate by name only. The
    /// code never checks that the two key sets are the same.
    /// </summary>
    public required Dictionary<string, Position16<ScreenPixels>> IconAnchors { get; init; } = default!; // dictionary — per-icon anchors
    public required Dictionary<string, bool> IconsShowOverTemplate { get; init; } = default!; // dictionary — per-icon show-over-template flags
    public required Position16<ScreenPixels> MinimapAnchor { get; init; } // Position16 — minimap anchor
    /// <summary>
    /// This method only forwards to the own-write method. It is the entry point the registry's
    /// writer calls.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(IStateGraphWriter @__writer) => // private — generated write overload selector
        __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(@__writer); // internal — generated state transport seam
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(IStateGraphWriter @__writer) { // private — generated write implementation
        // The count given here and in the restore constructor must equal the number of Field calls
        // that follow, and both sides must keep the same ten fields in the same order, because the
        // reader checks each field identity in sequence.
        @__writer.Fields(10);                                   // fields — field count
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_0); // field — field identity for restore binding
        @__writer.WriteScalar<int>(Version);                    // int — version number
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_1); // field — field identity for restore binding
        // The array and dictionaries are written as objects with their element and key/value
        // edges, while the Position16 anchors are written as plain struct values.
        @__writer.Write(this.EnergyTankCorners);       // array — embedded with element-level edges
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_2); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.HealthAnchor); // Position16 — struct value
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_3); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.MissileAmmoAnchor); // Position16 — struct value
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_4); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.SuperMissileAmmoAnchor); // Position16 — struct value
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_5); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.PowerBombAmmoAnchor); // Position16 — struct value
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_6); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.AutoReserveCorner); // Position16 — struct value
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_7); // field — field identity for restore binding
        @__writer.Write(this.IconAnchors);             // dictionary — embedded with key/value edges
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_8); // field — field identity for restore binding
        @__writer.Write(this.IconsShowOverTemplate);   // dictionary — embedded with key/value edges
        @__writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_9); // field — field identity for restore binding
        @__writer.WriteValue<Position16<ScreenPixels>>(this.MinimapAnchor); // Position16 — struct value
    } // close — own write
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(IStateGraphVisitor @__visitor) { // private — generated visit implementation
        // Only the array and the two dictionaries are visited as children. The Position16 anchors
        // are written inline as struct values and do not show up here as child objects.
        @__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_1, this.EnergyTankCorners); // own — embedded array child is structural
        @__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_7, this.IconAnchors); // own — embedded dictionary child is structural
        @__visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_8, this.IconsShowOverTemplate); // own — embedded dictionary child is structural
    } // close — own visit
    /// <summary>
    /// This visit entry point only forwards to the own-visit method. It is the method the
    /// registry's visitor calls.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(IStateGraphVisitor @__visitor) { // private — generated visit implementation
        __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(@__visitor); // internal — generated state transport seam
    } // close — own visit
    /// <summary>
    /// This public constructor lets callers build a layout with an object initializer, which must
    /// set every required property.
    /// </summary>
    public GameplayHudLayoutDocument() : base() { } // public — parameterless constructor for object initializers
    [SetsRequiredMembers]
    private GameplayHudLayoutDocument(IStateGraphReader @__reader, StateGraphRestore @__restore) { // private — restore constructor
        // Created must run before any Field or Read call, so the instance is registered with the
        // reader before any of its fields are read.
        @__reader.Created(this);                                // created — register instance before reading fields
        @__reader.Fields(10);                                   // fields — field count
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_0); // field — field identity for restore binding
        this.Version = @__reader.ReadScalar<int>();             // int — version restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_1); // field — field identity for restore binding
        this.EnergyTankCorners = @__reader.Read<Position16<ScreenPixels>[]>()!; // array — tank anchors restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_2); // field — field identity for restore binding
        this.HealthAnchor = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — health anchor restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_3); // field — field identity for restore binding
        this.MissileAmmoAnchor = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — missile anchor restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_4); // field — field identity for restore binding
        this.SuperMissileAmmoAnchor = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — super-missile anchor restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_5); // field — field identity for restore binding
        this.PowerBombAmmoAnchor = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — power-bomb anchor restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_6); // field — field identity for restore binding
        this.AutoReserveCorner = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — AUTO reserve anchor restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_7); // field — field identity for restore binding
        this.IconAnchors = @__reader.Read<Dictionary<string, Position16<ScreenPixels>>>()!; // dictionary — icon anchors restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_8); // field — field identity for restore binding
        this.IconsShowOverTemplate = @__reader.Read<Dictionary<string, bool>>()!; // dictionary — show-over-template flags restored
        @__reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument_9); // field — field identity for restore binding
        this.MinimapAnchor = @__reader.Read<Position16<ScreenPixels>>(); // Position16 — minimap anchor restored
    } // close — restore constructor
    /// <summary>
    /// The interface call forwards to the static registration, so describing any instance registers
    /// the type's metadata.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => GameplayHudLayoutDocument.__StateRegister(__registry); // internal — generated IStateGraphNode bridge
    internal static void __StateRegister(IStateGraphRegistry __registry) { // internal — type-specific metadata registration
        // Begin returns false when this type is already registered or its registration has begun,
        // so repeated or recursive calls stop here instead of registering the node twice.
        if (!__registry.Begin(typeof(GameplayHudLayoutDocument))) return; // return — descriptor already registered or begun
        // The node is registered under this fixed name, with a writer, a reader factory that calls
        // the private restore constructor, and a visitor. The name is a literal, so renaming the
        // namespace or the record leaves it unchanged.
        __registry.Node<GameplayHudLayoutDocument>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayHudLayoutDocument"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(__writer), __reader => new GameplayHudLayoutDocument(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayHudLayoutDocument(__visitor)); // node — writer, reader factory and visitor
        // The element, array and dictionary types are registered too, because the writer and
        // reader handle the property values through those types.
        Position16<ScreenPixels>.__StateRegister(__registry);   // Position16 — element type registration
        __registry.Array<Position16<ScreenPixels>>();           // array — anchor array registration
        __registry.Dictionary<string, Position16<ScreenPixels>>(); // dictionary — icon anchor map registration
        __registry.Dictionary<string, bool>();                  // dictionary — icon flag map registration
    } // close — type registration
} // record — state-graph labeled
#nullable restore                                               // restore — nullable analyzer context back to baseline
