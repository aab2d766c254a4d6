/*
 * Holds the artwork and presentation content the running game draws with, and keeps the objects
 * that use that content in step when parts of it are replaced. The constructor copies everything
 * from one dependencies bundle. The ScreenContent and SpriteSheets setters then fan new values out
 * to the Samus artwork binding, the HUD, the boss artwork and the active room's enemies. Several
 * properties only forward to SamusArtworkBinding, so that binding is the single store for those
 * values. The state-graph members write, visit and restore eleven fields under matching field
 * tags, and the reading constructor must take them in the same order the writer emits them.
 */
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.World;

internal sealed partial class RuntimeArtwork : IStateGraphNode
{
    /// <summary>
    /// Receives the escape typewriter, the rainbow beam colours and the getaway boost delays
    /// whenever ScreenContent is replaced.
    /// </summary>
    private readonly BossArtworkBinding _bossArtwork;
    /// <summary>
    /// Used only by the ScreenContent setter, to reach the enemies of the current room scope.
    /// </summary>
    private readonly ActiveRoomState _room;
    private readonly HudState _hud;
    /// <summary>
    /// Backing store for ScreenContent; assigning through the property also pushes its parts to the
    /// dependents.
    /// </summary>
    private IGameplayPresentationContent _screenContent;
    /// <summary>
    /// Backing store for SpriteSheets; ProjectileSheets is derived from whatever is stored here.
    /// </summary>
    private InstalledSpriteSheets _spriteSheets;

    internal RuntimeArtwork(RuntimeArtworkDependencies dependencies)
    {
        // Guards the bundle before any of its members is read.
        Ensure.NotNull(dependencies);
        _bossArtwork = dependencies.BossArtwork;
        _room = dependencies.Room;
        _hud = dependencies.Hud;
        // Only an alias of the same bundle object; nothing is copied.
        RuntimeArtworkDependencies context = dependencies;
        _screenContent = context.ScreenContent;
        _spriteSheets = context.SpriteSheets;
        // Built from the same sheets that are stored in _spriteSheets, which the SpriteSheets
        // setter repeats so the two never diverge.
        ProjectileSheets = ProjectileSheets.Gameplay(context.SpriteSheets);
        // The Samus binding takes its power bomb glow colours from the screen content, so both
        // bundles feed it; later setters replace these parts one at a time.
        SamusArtwork = new SamusArtworkBinding(
            context.SamusBodyArt,
            context.SamusShownFrames,
            context.SpriteSheets,
            context.GrappleFlarePlacement,
            context.GrappleSwingFrames,
            context.ProjectileFrameBindings,
            context.ScreenContent.PowerBombGlowColors);
        // Stored on this object only, unlike GrappleFlarePlacement, which lives inside
        // SamusArtwork.
        ChargeFlarePlacement = context.ChargeFlarePlacement;
        RoomBlockSheets = context.RoomBlockSheets;
        RoomVisualLayouts = context.RoomVisualLayouts;
        RoomLevelStreams = context.RoomLevelStreams;
    }

    /// <summary>
    /// Replacing the content updates every consumer in turn; a consumer skipped here would keep
    /// drawing with the previous content.
    /// </summary>
    public IGameplayPresentationContent ScreenContent
    {
        get => _screenContent;
        set
        {
            // The checked value is stored first. Each following line reads a part of value and
            // hands it to the object that draws that part.
            _screenContent = Ensure.NotNull(value);
            SamusArtwork.PowerBombGlowColors = value.PowerBombGlowColors;
            _hud.BindPresentation(value.GameplayHud);
            _bossArtwork.EscapeTypewriterPresentation = value.EscapeTypewriter;
            _bossArtwork.MotherBrainRainbowColors = value.MotherBrainRainbowBeamColours;
            _bossArtwork.CeresRidleyGetawayBoostDelays = value.CeresRidleyGetawayBoostDelays;
            // When no room scope is active, the null-conditional skips the enemy rebind entirely.
            _room.Scope?.Enemies.RebindEscapeTypewriters(value.EscapeTypewriter);
        }
    }

    internal SamusArtworkBinding SamusArtwork { get; }

    /// <summary>
    /// Write-only: the value is kept in SamusArtwork.ProjectileFrames and is read from there.
    /// </summary>
    public InstalledProjectileFrameBindings ProjectileFrameBindings
    {
        set => SamusArtwork.ProjectileFrames = value;
    }

    /// <summary>
    /// A plain stored value; setting it notifies nothing else.
    /// </summary>
    public BeamFlarePlacements ChargeFlarePlacement { get; set; }

    /// <summary>
    /// Forwards to SamusArtwork, so no second copy exists here to fall out of date.
    /// </summary>
    public ChargeFlarePlacements GrappleFlarePlacement
    {
        get => SamusArtwork.GrappleFlarePlacement;
        set => SamusArtwork.GrappleFlarePlacement = value;
    }

    public InstalledGrappleSwingFrames GrappleSwingFrames
    {
        get => SamusArtwork.GrappleSwingFrames;
        set => SamusArtwork.GrappleSwingFrames = value;
    }

    /// <summary>
    /// The three assignments belong together. Without the rebuild, ProjectileSheets would still be
    /// derived from the old sheets, and SamusArtwork would draw from them.
    /// </summary>
    public InstalledSpriteSheets SpriteSheets
    {
        get => _spriteSheets;
        set
        {
            _spriteSheets = Ensure.NotNull(value);
            ProjectileSheets = ProjectileSheets.Gameplay(value);
            SamusArtwork.Sheets = value;
        }
    }

    /// <summary>
    /// Assigned only by the constructors and the SpriteSheets setter.
    /// </summary>
    public ProjectileSheets ProjectileSheets { get; private set; }
    /// <summary>
    /// These three room artwork stores are plain properties; changing them triggers no other
    /// update.
    /// </summary>
    public InstalledRoomArtwork RoomBlockSheets { get; set; }
    public RoomLevelArtworks RoomVisualLayouts { get; set; }
    public InstalledRoomLevelStreams RoomLevelStreams { get; set; }

    /// <summary>
    /// The setter also copies value.ArmCannon into the binding, so cannon art always follows the
    /// body art that was set. The getter returns only Body.
    /// </summary>
    public InstalledSamusBodyArtwork SamusBodyArt
    {
        get => SamusArtwork.Body;
        set
        {
            SamusArtwork.Body = value;
            SamusArtwork.ArmCannon = value.ArmCannon;
        }
    }

    public SamusShownFrames SamusShownFrames
    {
        get => SamusArtwork.ShownFrames;
        set => SamusArtwork.ShownFrames = value;
    }
    /// <summary>
    /// Describing the node just runs the static registration for this type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    /// <summary>
    /// Only this type's own fields are written, with no other part to write first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RuntimeArtwork(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_World_RuntimeArtwork(__writer);
    /// <summary>
    /// Writes the field count, then a tag and value for each field. The reading constructor reads
    /// the same tags in this exact order, so any added field must be added in both places and the
    /// count raised.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_World_RuntimeArtwork(IStateGraphWriter __writer)
    {
        __writer.Fields(11);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_0);
        __writer.Write(_bossArtwork);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_1);
        __writer.Write(_room);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_2);
        __writer.Write(_hud);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_3);
        __writer.Write(_screenContent);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_4);
        __writer.Write(_spriteSheets);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_5);
        __writer.Write(SamusArtwork);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_6);
        __writer.Write(ChargeFlarePlacement);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_7);
        __writer.Write(ProjectileSheets);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_8);
        __writer.Write(RoomBlockSheets);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_9);
        __writer.Write(RoomVisualLayouts);
        __writer.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_10);
        __writer.Write(RoomLevelStreams);
    }
    /// <summary>
    /// Reports the same eleven references as children, under the same tags the writer uses.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_World_RuntimeArtwork(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_0, _bossArtwork);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_1, _room);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_2, _hud);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_3, _screenContent);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_4, _spriteSheets);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_5, SamusArtwork);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_6, ChargeFlarePlacement);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_7, ProjectileSheets);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_8, RoomBlockSheets);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_9, RoomVisualLayouts);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RuntimeArtwork_10, RoomLevelStreams);
    }
    private void __StateVisit_SuperMetroid_Core_World_RuntimeArtwork(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_World_RuntimeArtwork(__visitor);
    /// <summary>
    /// Restores an instance from a state stream. The instance is handed to the reader before any
    /// field is read. Fields and properties are assigned directly instead of through the setters,
    /// so restoring sends nothing to the HUD, the boss artwork or the enemies. The
    /// SetsRequiredMembers attribute marks this constructor as setting required members.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RuntimeArtwork(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(11);
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_0);
        _bossArtwork = __reader.Read<global::SuperMetroid.Core.Bosses.Artwork.BossArtworkBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_1);
        _room = __reader.Read<global::SuperMetroid.Core.World.ActiveRoomState>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_2);
        _hud = __reader.Read<global::SuperMetroid.Core.Hud.HudState>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_3);
        _screenContent = __reader.Read<global::SuperMetroid.Core.Gameplay.IGameplayPresentationContent>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_4);
        _spriteSheets = __reader.Read<global::SuperMetroid.Core.Assets.InstalledSpriteSheets>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_5);
        SamusArtwork = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_6);
        ChargeFlarePlacement = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.BeamFlarePlacements>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_7);
        ProjectileSheets = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.ProjectileSheets>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_8);
        RoomBlockSheets = __reader.Read<global::SuperMetroid.Core.Rooms.Artwork.InstalledRoomArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_9);
        RoomVisualLayouts = __reader.Read<global::SuperMetroid.Core.Rooms.RoomLevelArtworks>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RuntimeArtwork_10);
        RoomLevelStreams = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.InstalledRoomLevelStreams>();
    }

    /// <summary>
    /// Returns early when Begin reports false. Otherwise it registers the writer, a reader that
    /// calls the restoring constructor with a default StateGraphRestore, and the visitor.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RuntimeArtwork))) return;
        __registry.Node<RuntimeArtwork>(new StateGraphName("SuperMetroid.Core.World.RuntimeArtwork"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RuntimeArtwork(__writer);
        }, __reader => new RuntimeArtwork(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_World_RuntimeArtwork(__visitor);
        });
    }
    /// <summary>
    /// Each descriptor pairs the type name with one member name. The writer, the reader and the
    /// visitor use these same descriptors to tag the eleven fields.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_0 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "_bossArtwork");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_1 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "_room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_2 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "_hud");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_3 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "_screenContent");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_4 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "_spriteSheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_5 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "SamusArtwork");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_6 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "ChargeFlarePlacement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_7 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "ProjectileSheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_8 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "RoomBlockSheets");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_9 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "RoomVisualLayouts");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RuntimeArtwork_10 = new StateGraphField("SuperMetroid.Core.World.RuntimeArtwork", "RoomLevelStreams");
}
