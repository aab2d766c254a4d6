/*
 * Converts the gameplay scene's view and layer records to and from their state-graph form. Each
 * type writes its fields through an IStateGraphWriter, lists child nodes to an IStateGraphVisitor,
 * and registers its write, rebuild and visit routines with an IStateGraphRegistry, together with
 * the types its fields use. GameplaySceneLayer's reading constructor reads its five fields in the
 * same order they are written, so a change to one side needs the same change to the other.
 * GameplaySceneLayer also checks the scanline bands it is built with, and it reports which screen
 * layers show at a given line, using the view's layers for lines outside every band.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using System.Collections.Immutable;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;

namespace SuperMetroid.Core.Rendering;

public readonly partial record struct GameplaySceneView : IStateGraphNode
{
    /// <summary>
    /// Writes the three values twice. The first group uses the parenthesised argument field names,
    /// and the WriteOwn call then repeats them under the plain field names. The stream therefore
    /// holds six entries, with the argument group first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplaySceneView(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_0);
        __writer.WriteValue<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>(this.ForegroundScroll);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_1);
        __writer.WriteValue<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.BackgroundPixels>>(this.BackgroundScroll);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_2);
        __writer.WriteEnum<SuperMetroid.Core.Assets.ScreenLayers>(ShownLayers);
        // Called last, so the plain-named group always follows the argument group.
        __StateWriteOwn_SuperMetroid_Core_Rendering_GameplaySceneView(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rendering_GameplaySceneView(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneView_0);
        __writer.WriteValue<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>(this.ForegroundScroll);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneView_1);
        __writer.WriteValue<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.BackgroundPixels>>(this.BackgroundScroll);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneView_2);
        __writer.WriteEnum<SuperMetroid.Core.Assets.ScreenLayers>(ShownLayers);
    }

    /// <summary>
    /// The three values are plain values, not child nodes, so there is nothing to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rendering_GameplaySceneView(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Rendering_GameplaySceneView(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rendering_GameplaySceneView(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers the node once, then registers the scroll offset types and the ScreenLayers enum
    /// that the written fields depend on.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered, so repeated or nested registration
        // of this type stops here.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rendering.GameplaySceneView)))
        {
            return;
        }

        // Each registered routine works on a value passed to it: a write routine, a factory that
        // builds a new struct from the reader, and a visit routine.
        __registry.Node<global::SuperMetroid.Core.Rendering.GameplaySceneView>(new StateGraphName("SuperMetroid.Core.Rendering.GameplaySceneView", Array.Empty<System.Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplaySceneView(__writer);
        }, (__reader) =>
        {
            global::SuperMetroid.Core.Rendering.GameplaySceneView __structResult = new global::SuperMetroid.Core.Rendering.GameplaySceneView(__reader, default(StateGraphRestore));
            return __structResult;
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Rendering_GameplaySceneView(__visitor);
        });
        // The field types are registered after the node itself; each of them has the same Begin
        // guard.
        global::SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        global::SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.BackgroundPixels>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Assets.ScreenLayers>(new StateGraphName("SuperMetroid.Core.Assets.ScreenLayers", Array.Empty<System.Type>()), true);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneView_0 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "ForegroundScroll");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneView_1 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "BackgroundScroll");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneView_2 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "ShownLayers");
    /// <summary>
    /// These argument names differ from the plain names above only by the parentheses, so the two
    /// groups stay distinct in the stream.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_0 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "(ForegroundScroll)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_1 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "(BackgroundScroll)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rendering_GameplaySceneView_2 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneView", "(ShownLayers)");
}

public sealed partial record GameplaySceneLayer : DisplayLayer, IStateGraphNode
{
    /// <summary>
    /// Nine layers, listed from ActorsBehindRoom to ActorsInFront. AsImmutableArray wraps the
    /// collection-expression array without copying it, and nothing else holds that array, so the
    /// order cannot change.
    /// </summary>
    public static ImmutableArray<GameplayLayer> Order { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(
        [
            GameplayLayer.ActorsBehindRoom,
            GameplayLayer.BackgroundBackPart,
            GameplayLayer.BossBodyBehindActors,
            GameplayLayer.ForegroundBackPart,
            GameplayLayer.ActorsBehindFrontParts,
            GameplayLayer.BackgroundFrontPart,
            GameplayLayer.BossBodyInFrontOfActors,
            GameplayLayer.ForegroundFrontPart,
            GameplayLayer.ActorsInFront
        ]);

    private readonly GameplaySceneView view;
    private readonly RoomBackgrounds rooms;
    private readonly BackgroundLineScrolls backgroundLineScrolls;
    /// <summary>
    /// Once the public constructor has run, the bands are checked and sorted by line. They are
    /// never default, because a default array is replaced by an empty one.
    /// </summary>
    private readonly ImmutableArray<ShownBand> bands;

    public GameplaySceneView View => view;
    public RoomBackgrounds Rooms => rooms;
    public BackgroundLineScrolls BackgroundLineScrolls => backgroundLineScrolls;
    /// <summary>The boss's body on the background layer, or null where the room shows none.</summary>
    public required BossBodyView? BossBody { get; init; }
    /// <summary>
    /// Internal so that the rendering code can read the band list; outside callers reach bands only
    /// through ShownLayersAt.
    /// </summary>
    internal ImmutableArray<ShownBand> Bands => bands;

    /// <summary>
    /// The scroll values and bands are optional. A default BackgroundLineScrolls is stored as it
    /// is, while default bands become an empty array before they are checked.
    /// </summary>
    public GameplaySceneLayer
    (
        GameplaySceneView view,
        RoomBackgrounds rooms,
        BackgroundLineScrolls backgroundLineScrolls = default,
        ImmutableArray<ShownBand> bands = default
    )
    {
        var validated = bands.IsDefault ? ImmutableArray<ShownBand>.Empty : bands;
        var cursor = 32;

        foreach (var shownBand in validated)
        {
            // Rejects a band that starts above the cursor or holds no lines. For example, [40,60)
            // then [60,80) passes, but [40,60) then [50,70) throws because 50 < 60, and [40,40)
            // throws because it is empty.
            if (shownBand.Lines.FirstLine < cursor || shownBand.Lines.EndLine <= shownBand.Lines.FirstLine)
            {
                throw new ArgumentException(
                    "A gameplay scene's bands lie below the HUD, top to bottom, each holding a line of its own.",
                    nameof(bands));
            }

            // EndLine is exclusive, so the next band may begin exactly on it.
            cursor = shownBand.Lines.EndLine;
        }

        this.view = view;
        this.rooms = Ensure.NotNull(rooms);
        this.backgroundLineScrolls = backgroundLineScrolls;
        // The checked array is stored, never the raw argument, so Bands is never default.
        this.bands = validated;
    }

    // The layers shown at a scanline: those of the first band holding it,
    // otherwise the view's.
    public ScreenLayers ShownLayersAt(int line)
    {
        foreach (var band in Bands)
        {
            if (line >= band.Lines.FirstLine && line < band.Lines.EndLine)
            {
                return band.Shows;
            }
        }

        // Also reached when there are no bands at all.
        return View.ShownLayers;
    }

    /// <summary>
    /// Writes the DisplayLayer base fields before this record's own fields; the reading constructor
    /// reads them in the same order, through base(...) first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplaySceneLayer(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_DisplayLayer(__writer);
        __StateWriteOwn_SuperMetroid_Core_Rendering_GameplaySceneLayer(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rendering_GameplaySceneLayer(IStateGraphWriter __writer)
    {
        // Five entries, in the order View, Rooms, BackgroundLineScrolls, BossBody, Bands. The
        // reading constructor below must keep this order.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_0);
        __writer.WriteValue<global::SuperMetroid.Core.Rendering.GameplaySceneView>(this.View);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_1);
        // Rooms and BossBody go through Write rather than WriteValue, and BossBody may be null.
        __writer.Write(this.Rooms);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_2);
        __writer.WriteValue<global::SuperMetroid.Core.Rendering.BackgroundLineScrolls>(this.BackgroundLineScrolls);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_3);
        __writer.Write(this.BossBody);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_4);
        __writer.WriteValue<global::System.Collections.Immutable.ImmutableArray<global::SuperMetroid.Core.Rendering.ShownBand>>(this.Bands);
    }

    /// <summary>
    /// View is not listed as a child; its own visit routine does nothing anyway.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rendering_GameplaySceneLayer(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_1, this.Rooms);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_2, this.BackgroundLineScrolls);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_3, this.BossBody);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_4, this.Bands);
    }

    private void __StateVisit_SuperMetroid_Core_Rendering_GameplaySceneLayer(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rendering_DisplayLayer(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rendering_GameplaySceneLayer(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers is needed because this constructor assigns the required BossBody itself.
    /// Without it, the `new` in __StateRegister would have to set BossBody in an object
    /// initializer.
    /// </summary>
    [SetsRequiredMembers]
    private GameplaySceneLayer(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        // Hands the new instance to the reader before any of its own fields are read.
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_0);
        // Reads straight into the fields, skipping the band checks in the public constructor.
        view = __reader.Read<global::SuperMetroid.Core.Rendering.GameplaySceneView>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_1);
        rooms = __reader.Read<global::SuperMetroid.Core.Gameplay.RoomBackgrounds>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_2);
        backgroundLineScrolls = __reader.Read<global::SuperMetroid.Core.Rendering.BackgroundLineScrolls>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_3);
        BossBody = __reader.Read<global::SuperMetroid.Core.Rendering.BossBodyView>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_4);
        bands = __reader.Read<global::System.Collections.Immutable.ImmutableArray<global::SuperMetroid.Core.Rendering.ShownBand>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Besides the node, registers the band array type, the GameplayLayer enum, and the array type
    /// of Order.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rendering.GameplaySceneLayer)))
        {
            return;
        }

        __registry.Node<global::SuperMetroid.Core.Rendering.GameplaySceneLayer>(new StateGraphName("SuperMetroid.Core.Rendering.GameplaySceneLayer", Array.Empty<System.Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplaySceneLayer(__writer);
        }, (__reader) =>
        {
            global::SuperMetroid.Core.Rendering.GameplaySceneLayer __recordResult = new global::SuperMetroid.Core.Rendering.GameplaySceneLayer(__reader, default(StateGraphRestore));
            return __recordResult;
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Rendering_GameplaySceneLayer(__visitor);
        });
        __registry.ImmutableArray<global::SuperMetroid.Core.Rendering.ShownBand>();
        __registry.Enum<global::SuperMetroid.Core.Rendering.GameplayLayer>(new StateGraphName("SuperMetroid.Core.Rendering.GameplayLayer", Array.Empty<System.Type>()), false);
        __registry.ImmutableArray<SuperMetroid.Core.Rendering.GameplayLayer>();
    }

    /// <summary>
    /// Each descriptor pairs the record's full name with one member name, and write, read and visit
    /// share these instances.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_0 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneLayer", "View");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_1 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneLayer", "Rooms");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_2 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneLayer", "BackgroundLineScrolls");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_3 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneLayer", "BossBody");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplaySceneLayer_4 = new StateGraphField("SuperMetroid.Core.Rendering.GameplaySceneLayer", "Bands");
}
