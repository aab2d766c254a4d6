/*
 * Bundles twenty-one artwork, frame, sheet, placement and overread components for gameplay
 * presentation into one record whose init-only properties cannot change once built, and makes it a
 * node in a state graph so the bundle can be written, read back and walked. Each property is
 * paired with a static field descriptor. The write method emits a field count and then
 * descriptor/value pairs, the private reading constructor takes the same count and pairs in the
 * same order, and the visit method reports each value as a child. __StateRegister ties these
 * together by giving the registry a writer, a reader factory and a visitor for this type, then
 * registering the enum and the closed generic type that one property needs. Adding, removing or
 * reordering a property means changing the descriptor list, the write, read and visit methods and
 * the count of 21 together; CS1591, the missing XML documentation warning, is turned off for the
 * file.
 */
#pragma warning disable 1591
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.World;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Enemies.BossBodies;
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Runtime;

internal sealed partial record GameplayArtwork : IStateGraphNode
{
    /// <summary>
    /// Each descriptor pairs the declaring type's full name with one property name, and the same
    /// instance labels that property when writing, reading and visiting. The numeric suffix is the
    /// property's position in all three methods, from 0 to 20, so the suffix, the property and its
    /// place in each method must line up; the string is written by hand, so renaming a property
    /// leaves its label unchanged unless this string is edited too.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_0 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "ScreenContent");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_1 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "SamusBodyArt");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_2 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "SamusShownFrames");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_3 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "RoomBlockSheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_4 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "RoomVisualLayouts");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_5 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "RoomLevelStreams");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_6 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "RoomObjects");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_7 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "XrayRevealVisuals");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_8 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "ProjectileFrameBindings");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_9 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "SamusOverreads");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_10 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "BossAndIntroOverreads");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_11 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "ScrollCellsPastRoomScreens");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_12 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "SpriteSheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_13 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "EnemySheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_14 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "EnemyFrameDisplays");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_15 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "EnemyOverreads");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_16 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "ChargeFlarePlacement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_17 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "GrappleFlarePlacement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_18 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "GrappleSwingFrames");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_19 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "KraidEyes");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_GameplayArtwork_20 = new StateGraphField("SuperMetroid.Core.Runtime.GameplayArtwork", "BossBodySheets");

    /// <summary>
    /// Every property is required and init-only, so a record built through the public constructor
    /// must set all 21 in its object initializer, and none can be reassigned afterwards; the
    /// reading constructor satisfies the required rule through SetsRequiredMembers instead.
    /// </summary>
    public required IGameplayPresentationContent ScreenContent { get; init; }

    public required InstalledSamusBodyArtwork SamusBodyArt { get; init; }

    public required SamusShownFrames SamusShownFrames { get; init; }

    public required InstalledRoomArtwork RoomBlockSheets { get; init; }

    public required RoomLevelArtworks RoomVisualLayouts { get; init; }

    public required InstalledRoomLevelStreams RoomLevelStreams { get; init; }

    public required RoomObjectArtwork RoomObjects { get; init; }

    public required InstalledXrayReveals XrayRevealVisuals { get; init; }

    public required InstalledProjectileFrameBindings ProjectileFrameBindings { get; init; }

    public required SamusOverreadServices SamusOverreads { get; init; }

    public required BossAndIntroOverreadServices BossAndIntroOverreads { get; init; }

    /// <summary>
    /// This is the only property whose type is a closed generic, which is why both that generic
    /// type and its RoomScrollState argument are registered explicitly at the end of
    /// __StateRegister.
    /// </summary>
    public required ScrollCellsPastRoomScreens<RoomScrollState> ScrollCellsPastRoomScreens { get; init; }

    public required InstalledSpriteSheets SpriteSheets { get; init; }

    public required InstalledEnemySheets EnemySheets { get; init; }

    public required EnemyFrameDisplays EnemyFrameDisplays { get; init; }

    public required EnemyOverreadServices EnemyOverreads { get; init; }

    public required BeamFlarePlacements ChargeFlarePlacement { get; init; }

    public required ChargeFlarePlacements GrappleFlarePlacement { get; init; }

    public required InstalledGrappleSwingFrames GrappleSwingFrames { get; init; }

    public required KraidEyeColours KraidEyes { get; init; }

    public required BossBodySheets BossBodySheets { get; init; }

    /// <summary>
    /// The registry's writer callback enters here. The record has no base type with state of its
    /// own, so restore order consists only of this type's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Runtime_GameplayArtwork(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Runtime_GameplayArtwork(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Runtime_GameplayArtwork(IStateGraphWriter __writer)
    {
        // Announces 21 fields before any pairs are written; the reading constructor passes the
        // same number, so this count must change with any added or removed property.
        __writer.Fields(21);
        // Each value is preceded by its descriptor, and this order, index 0 through 20, is the
        // exact order the reading constructor consumes them in; a pair moved here but not there
        // would put a value under the wrong property.
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_0);
        __writer.Write(ScreenContent);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_1);
        __writer.Write(SamusBodyArt);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_2);
        __writer.Write(SamusShownFrames);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_3);
        __writer.Write(RoomBlockSheets);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_4);
        __writer.Write(RoomVisualLayouts);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_5);
        __writer.Write(RoomLevelStreams);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_6);
        __writer.Write(RoomObjects);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_7);
        __writer.Write(XrayRevealVisuals);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_8);
        __writer.Write(ProjectileFrameBindings);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_9);
        __writer.Write(SamusOverreads);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_10);
        __writer.Write(BossAndIntroOverreads);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_11);
        __writer.Write(ScrollCellsPastRoomScreens);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_12);
        __writer.Write(SpriteSheets);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_13);
        __writer.Write(EnemySheets);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_14);
        __writer.Write(EnemyFrameDisplays);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_15);
        __writer.Write(EnemyOverreads);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_16);
        __writer.Write(ChargeFlarePlacement);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_17);
        __writer.Write(GrappleFlarePlacement);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_18);
        __writer.Write(GrappleSwingFrames);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_19);
        __writer.Write(KraidEyes);
        __writer.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_20);
        __writer.Write(BossBodySheets);
    }

    /// <summary>
    /// Reports each of the 21 properties as a child of this node, labelled by the same descriptors
    /// used for writing. Unlike writing, no field count is sent first, so a property added
    /// elsewhere but left out here would be missing from any walk of the graph.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Runtime_GameplayArtwork(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_0, ScreenContent);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_1, SamusBodyArt);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_2, SamusShownFrames);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_3, RoomBlockSheets);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_4, RoomVisualLayouts);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_5, RoomLevelStreams);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_6, RoomObjects);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_7, XrayRevealVisuals);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_8, ProjectileFrameBindings);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_9, SamusOverreads);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_10, BossAndIntroOverreads);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_11, ScrollCellsPastRoomScreens);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_12, SpriteSheets);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_13, EnemySheets);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_14, EnemyFrameDisplays);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_15, EnemyOverreads);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_16, ChargeFlarePlacement);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_17, GrappleFlarePlacement);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_18, GrappleSwingFrames);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_19, KraidEyes);
        __visitor.Child(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_20, BossBodySheets);
    }

    /// <summary>
    /// The registry's visitor callback enters here, and it forwards only to the own-fields visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Runtime_GameplayArtwork(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Runtime_GameplayArtwork(__visitor);
    }

    /// <summary>
    /// Used when building the record in code; the required modifier on every property forces an
    /// object initializer that sets all 21.
    /// </summary>
    public GameplayArtwork()
    {
    }

    /// <summary>
    /// SetsRequiredMembers tells the compiler this constructor assigns every required property,
    /// which lets the factory lambda in __StateRegister call it with no object initializer. The
    /// compiler does not verify the claim, so a new required property must be read here by hand or
    /// it would stay unset.
    /// </summary>
    [SetsRequiredMembers]
    private GameplayArtwork(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields are read.
        __reader.Created(this);
        // The count must match the 21 passed by the write method; each descriptor is then taken
        // before its value, in index order 0 through 20, mirroring the writer pair for pair.
        __reader.Fields(21);
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_0);
        // Read is given the declared property type, so each value comes back typed for the
        // property it is assigned to.
        ScreenContent = __reader.Read<IGameplayPresentationContent>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_1);
        SamusBodyArt = __reader.Read<InstalledSamusBodyArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_2);
        SamusShownFrames = __reader.Read<SamusShownFrames>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_3);
        RoomBlockSheets = __reader.Read<InstalledRoomArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_4);
        RoomVisualLayouts = __reader.Read<RoomLevelArtworks>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_5);
        RoomLevelStreams = __reader.Read<InstalledRoomLevelStreams>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_6);
        RoomObjects = __reader.Read<RoomObjectArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_7);
        XrayRevealVisuals = __reader.Read<InstalledXrayReveals>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_8);
        ProjectileFrameBindings = __reader.Read<InstalledProjectileFrameBindings>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_9);
        SamusOverreads = __reader.Read<SamusOverreadServices>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_10);
        BossAndIntroOverreads = __reader.Read<BossAndIntroOverreadServices>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_11);
        ScrollCellsPastRoomScreens = __reader.Read<ScrollCellsPastRoomScreens<RoomScrollState>>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_12);
        SpriteSheets = __reader.Read<InstalledSpriteSheets>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_13);
        EnemySheets = __reader.Read<InstalledEnemySheets>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_14);
        EnemyFrameDisplays = __reader.Read<EnemyFrameDisplays>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_15);
        EnemyOverreads = __reader.Read<EnemyOverreadServices>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_16);
        ChargeFlarePlacement = __reader.Read<BeamFlarePlacements>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_17);
        GrappleFlarePlacement = __reader.Read<ChargeFlarePlacements>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_18);
        GrappleSwingFrames = __reader.Read<InstalledGrappleSwingFrames>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_19);
        KraidEyes = __reader.Read<KraidEyeColours>();
        __reader.Field(__StateField_SuperMetroid_Core_Runtime_GameplayArtwork_20);
        BossBodySheets = __reader.Read<BossBodySheets>();
    }

    /// <summary>
    /// Implemented explicitly, so describing is reached through IStateGraphNode on an instance; it
    /// defers to the static __StateRegister, which can also be called with no instance at all.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin decides whether this type is described on this call; when it returns false the
        // method stops before registering the node, the enum or the generic type below.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Runtime.GameplayArtwork)))
        {
            return;
        }
        // The name carries an empty type-argument array because the record is not generic. The
        // arguments after it are the writer callback, the reader factory and the visitor callback,
        // and the last argument is passed as null.
        __registry.Node<GameplayArtwork>(new StateGraphName("SuperMetroid.Core.Runtime.GameplayArtwork", Array.Empty<Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Runtime_GameplayArtwork(__writer);
        }, (__reader) =>
        {
            // The factory calls the private reading constructor, passing the default value of
            // StateGraphRestore.
            return new GameplayArtwork(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Runtime_GameplayArtwork(__visitor);
        }, null);
        // RoomScrollState is the type argument of the ScrollCellsPastRoomScreens property, so it
        // is registered as an enum, with the flag false, before the closed generic type that uses
        // it.
        __registry.Enum<RoomScrollState>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.RoomScrollState", Array.Empty<Type>()), false);
        // Describes ScrollCellsPastRoomScreens<RoomScrollState> through that type's own static
        // __StateRegister, so the registry also knows the type of that property's value.
        ScrollCellsPastRoomScreens<RoomScrollState>.__StateRegister(__registry);
    }
}
