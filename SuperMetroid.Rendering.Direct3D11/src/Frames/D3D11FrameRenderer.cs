/*
 * Composes one 256 by 224 frame from a display packet on a Direct3D 11 device, then draws that
 * frame into a window's render target. Render passes the packet's scene to PacketDrawing. The
 * scene calls back one of three paths: layered, turning-floor or solid-colour, and the
 * turning-floor path is turned into a layered one. The layered path gathers the images, planes,
 * grids and sprite draws the scene needs and uploads them to GPU buffers. It then walks the layers
 * in order and runs compute passes into the R32_UInt output, reading sprite runs that are
 * rasterised into two side textures. Every pass rewrites the one shared 1060-word constant array
 * and uploads it before its own draw or dispatch; DrawDisplay later presents the last frame that
 * rendered without failing.
 */
using System.Collections.Immutable;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Rendering.Direct3D11.Device;
using SuperMetroid.Rendering.Direct3D11.Presentation;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;
using BlendOperation = SuperMetroid.Core.Assets.BlendOperation;

namespace SuperMetroid.Rendering.Direct3D11.Frames;
/// <summary>
/// Owns every GPU object it creates through Own, so that Dispose releases them together. Most
/// dispatch helpers bind no shader or buffers themselves. They rely on the bindings DrawLayers sets
/// before it walks the layers.
/// </summary>
public sealed class D3D11FrameRenderer : IDisposable
{
    /// <summary>
    /// Shown-layer bit values; ShownWord builds the same 1, 2 and 4 from ScreenLayers.
    /// </summary>
    private const uint ShowsForeground = 1u;
    private const uint ShowsBackground = 2u;
    private const uint ShowsActors = 4u;
    /// <summary>
    /// Bits of the word BlendWord packs for the tile shader. Bits 0, 1, 4 and 5 mark a blended
    /// foreground, background, actors and backdrop; bit 6 halves the result and bit 7 subtracts.
    /// The value of BlendsBackdrop, 32, also serves as the X group count of every fixed-size
    /// dispatch.
    /// </summary>
    private const uint BlendsForeground = 1u << 0;
    private const uint BlendsBackground = 1u << 1;
    private const uint BlendsActors = 1u << 4;
    private const uint BlendsBackdrop = 1u << 5;
    private const uint BlendHalves = 1u << 6;
    private const uint BlendSubtracts = 1u << 7;
    /// <summary>
    /// Whole values that FloorBlendWord maps FloorColorBlend to; they are not bits.
    /// </summary>
    private const uint FloorBlendsNot = 0u;
    private const uint FloorSubtractsSprites = 1u;
    private const uint FloorAddsOwnColour = 2u;
    /// <summary>
    /// Gradient stop bits combined by GradientBlendWord; the largest combination, 145, fits the low
    /// byte that DispatchGradient keeps below a stop's line.
    /// </summary>
    private const uint GradientChangesFloorAndBackdrop = 1u;
    private const uint GradientChangesSprites = 16u;
    private const uint GradientDarkens = 128u;
    /// <summary>
    /// Depth sets fed to Inserting. With DepthWord giving 0 to 3, InFrontOfFloor becomes mask 2|4|8
    /// = 14, BehindFloor becomes mask 1 and ActorsBehindRoom becomes 1|2 = 3.
    /// </summary>
    private static readonly ActorDepth[] InFrontOfFloor = new[] { ActorDepth.BehindRoomInFrontOfFloor, ActorDepth.BehindFrontParts, ActorDepth.InFront };
    private static readonly ActorDepth[] BehindFloor = new[] { ActorDepth.BehindRoom };
    private static readonly ActorDepth[] ActorsBehindRoom = new[] { ActorDepth.BehindRoomInFrontOfFloor, ActorDepth.BehindRoom };
    private static readonly ActorDepth[] ActorsBehindFrontParts = new[] { ActorDepth.BehindFrontParts };
    private static readonly ActorDepth[] ActorsInFront = new[] { ActorDepth.InFront };
    internal readonly D3D11RenderDevice owner;
    private readonly Func<string, Stream> openShaderResource;
    private readonly ID3D11ComputeShader shader;
    /// <summary>
    /// Final frame at a fixed 256 by 224. Compute passes write it through view, DrawDisplay reads
    /// it through displaySource, and a parent renderer copies a child's output from it in
    /// DrawWindow.
    /// </summary>
    internal readonly ID3D11Texture2D output;
    // The frame submitted to this renderer, once Render has returned without failing. Reset before
    // each Render: a frame that throws leaves none current.
    internal DisplayPacket? renderedDisplay;
    private readonly ID3D11UnorderedAccessView view;
    private readonly ID3D11ShaderResourceView displaySource;
    private readonly ID3D11VertexShader displayVertexShader;
    private readonly ID3D11PixelShader displayPixelShader;
    /// <summary>
    /// One constant buffer shared by the compute, sprite and display passes. Its 4240 bytes equal
    /// the 1060 words of constantUpload.
    /// </summary>
    private readonly ID3D11Buffer constants;
    private readonly ID3D11ComputeShader tileShader;
    private readonly ID3D11ComputeShader screenGradientShader;
    private readonly D3D11SceneColourBuffer sceneColours;
    private readonly D3D11SpriteDrawBuffer spriteDraws;
    private readonly D3D11RoomLevelBuffer roomLevels;
    /// <summary>
    /// Two-channel textures that the sprite pass rasterises into. Compute passes read spriteLayer
    /// as UAV 1 through objectView, and translucentLayer as UAV 2.
    /// </summary>
    private readonly ID3D11Texture2D spriteLayer;
    private readonly ID3D11UnorderedAccessView objectView;
    private readonly ID3D11RenderTargetView spriteTarget;
    private readonly ID3D11Texture2D translucentLayer;
    private readonly ID3D11UnorderedAccessView translucentView;
    private readonly ID3D11RenderTargetView translucentTarget;
    private readonly ID3D11VertexShader spriteVertexShader;
    private readonly ID3D11PixelShader spritePixelShader;
    private readonly ID3D11RasterizerState spriteRasterizer;
    private readonly D3D11ImageAtlas images;
    private readonly D3D11FloorImage floorImage;
    /// <summary>
    /// Everything passed through Own, in order of creation.
    /// </summary>
    private readonly List<IDisposable> resources = new();
    internal bool disposed;
    /// <summary>
    /// Scratch constants reused by every pass. ClearUploadConstants zeroes the array, so any word a
    /// pass does not set uploads as zero; 1060 words × 4 bytes = 4240 bytes.
    /// </summary>
    private readonly uint[] constantUpload = new uint[1060];

    /// <summary>
    /// The sprite run last drawn into the sprite textures. DrawLayers resets it to null, so the
    /// first ShowSprites of each frame always draws.
    /// </summary>
    private SpriteRun? shownSprites;
    /// <summary>
    /// Reused each frame to collect distinct planes and grids; DrawLayers copies their contents
    /// into new arrays before handing them on.
    /// </summary>
    private readonly List<PicturedPlane> framePlanes = new();
    private readonly List<PictureGrid> frameGrids = new();

    internal DisplayPacket? SubmittedDisplay => renderedDisplay;

    internal D3D11RenderDevice DeviceOwner => owner;

    /// <summary>
    /// Hands out the one shared array, already zeroed. A caller must fill and upload it before the
    /// next pass clears it again.
    /// </summary>
    private uint[] ClearUploadConstants()
    {
        Array.Clear(constantUpload);
        return constantUpload;
    }
    /// <summary>
    /// Uses OpenShaderFile, which reads compiled shaders from a Shaders folder under the
    /// application's base directory.
    /// </summary>
    public D3D11FrameRenderer(D3D11RenderDevice owner)
        : this(owner, OpenShaderFile)
    {
    }
    /// <summary>
    /// Drops the SuperMetroid.Shaders. prefix, so SuperMetroid.Shaders.Tiles.cso opens
    /// Shaders/Tiles.cso under the base directory. A name without the prefix is used as it stands.
    /// A missing file gives null, which LoadShaderBytes turns into InvalidDataException.
    /// </summary>
    internal static FileStream? OpenShaderFile(string name){const string prefix = "SuperMetroid.Shaders.";
    string path = Path.Combine(AppContext.BaseDirectory, "Shaders",name.StartsWith(prefix, StringComparison.Ordinal) ? name[prefix.Length..] : name);return File.Exists(path) ? File.OpenRead(path) : null;}
    /// <summary>
    /// Creates all GPU objects at once. Each is registered with Own as it is made, so if any
    /// creation or shader load throws, the catch disposes those already made, newest first, and
    /// rethrows.
    /// </summary>
    internal D3D11FrameRenderer(D3D11RenderDevice owner, Func<string, Stream> openShaderResource)
    {
        this.owner = Ensure.NotNull(owner);
        this.openShaderResource = Ensure.NotNull(openShaderResource);
        owner.VerifyOwner();

        try
        {
            shader = Own(LoadShader("SuperMetroid.Shaders.Solid.cso"));
            tileShader = Own(LoadShader("SuperMetroid.Shaders.Tiles.cso"));
            screenGradientShader = Own(LoadShader("SuperMetroid.Shaders.ScreenGradient.cso"));

            // The output and both sprite textures are fixed at 256 by 224, whatever the packet's
            // size.
            output = Own(owner.Device.CreateTexture2D(new Texture2DDescription
            {
                Width = 256,
                Height = 224,
                MipLevels = 1,
                ArraySize = 1,
                Format = Format.R32_UInt,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default,
                BindFlags = BindFlags.UnorderedAccess | BindFlags.ShaderResource
            }));

            view = Own(owner.Device.CreateUnorderedAccessView(output));
            displaySource = Own(owner.Device.CreateShaderResourceView(output));
            displayVertexShader = Own(owner.Device.CreateVertexShader(LoadShaderBytes("SuperMetroid.Shaders.DisplayVertex.cso")));
            displayPixelShader = Own(owner.Device.CreatePixelShader(LoadShaderBytes("SuperMetroid.Shaders.DisplayPixel.cso")));

            constants = Own(owner.Device.CreateBuffer(new BufferDescription
            {
                ByteWidth = 4240,
                BindFlags = BindFlags.ConstantBuffer,
                Usage = ResourceUsage.Default
            }));
            // Buffers that DrawLayers refills each frame and binds as compute resources 0, 1 and
            // 3.
            sceneColours = Own(new D3D11SceneColourBuffer(owner.Device));
            spriteDraws = Own(new D3D11SpriteDrawBuffer(owner.Device));
            roomLevels = Own(new D3D11RoomLevelBuffer(owner.Device));

            spriteLayer = Own(owner.Device.CreateTexture2D(new Texture2DDescription
            {
                Width = 256,
                Height = 224,
                MipLevels = 1,
                ArraySize = 1,
                Format = Format.R32G32_UInt,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default,
                BindFlags = BindFlags.UnorderedAccess | BindFlags.RenderTarget
            }));
            objectView = Own(owner.Device.CreateUnorderedAccessView(spriteLayer));
            spriteTarget = Own(owner.Device.CreateRenderTargetView(spriteLayer));
            translucentLayer = Own(owner.Device.CreateTexture2D(new Texture2DDescription
            {
                Width = 256,
                Height = 224,
                MipLevels = 1,
                ArraySize = 1,
                Format = Format.R32G32_UInt,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default,
                BindFlags = BindFlags.UnorderedAccess | BindFlags.RenderTarget
            }));
            translucentView = Own(owner.Device.CreateUnorderedAccessView(translucentLayer));
            translucentTarget = Own(owner.Device.CreateRenderTargetView(translucentLayer));
            spriteVertexShader = Own(owner.Device.CreateVertexShader(LoadShaderBytes("SuperMetroid.Shaders.SpriteVertex.cso")));
            spritePixelShader = Own(owner.Device.CreatePixelShader(LoadShaderBytes("SuperMetroid.Shaders.SpritePixel.cso")));
            spriteRasterizer = Own(owner.Device.CreateRasterizerState(new RasterizerDescription(CullMode.None, FillMode.Solid)));
            // The image atlas and the turning floor's image, bound as compute resources 4 and 5.
            images = Own(new D3D11ImageAtlas(owner.Device, owner.Context));
            floorImage = Own(new D3D11FloorImage(owner.Device, owner.Context));
        }
        catch
        {
            DisposeResources();
            throw;
        }
    }

    /// <summary>
    /// Checks the owner, disposal and null before any state changes. The scene then picks the
    /// drawing path through PacketDrawing.
    /// </summary>
    public void Render(DisplayPacket packet)
    {
        owner.VerifyOwner();
        ObjectDisposedException.ThrowIf(disposed, this);
        Ensure.NotNull(packet);
        renderedDisplay = null;
        RenderCore(packet);
        renderedDisplay = packet;
    }
    void RenderCore(DisplayPacket packet)
    {
        packet.Scene.DrawWith(new PacketDrawing(this, packet));
    }
    /// <summary>
    /// Rebuilds a floor scene as an ordinary layered scene over the paint's backdrop. It holds an
    /// optional floor layer with no colour blend, one sprites layer with the paint's draws, and
    /// then an optional gradient. The scene keeps the floor scene's brightness. Paint that carries
    /// gameplay throws before anything is drawn.
    /// </summary>
    void DrawTurningFloor(DisplayPacket packet, FloorScene turningFloor)
    {
        if (turningFloor.Paint.Gameplay != null)
            throw new NotSupportedException("A turning-floor frame shows a frontend screen, not gameplay.");

        List<DisplayLayer> layers = new();

        if (turningFloor.Floor is { } floor)
            layers.Add(new TurningFloorLayer(floor.View, floor.Map, FloorColorBlend.None));

        layers.Add(new SpritesLayer(turningFloor.Paint.SpriteDraws, SpriteBlend.Drawn, null));

        if (turningFloor.Gradient is { } gradient)
            layers.Add(gradient);

        DrawLayers(packet, new LayeredScene(new FramePaint(turningFloor.Paint.Backdrop), layers.ToArray(),
            turningFloor.Brightness));
    }
    /// <summary>
    /// Fills the output with one colour using the solid shader. Word 0 holds the packed RGBA bytes,
    /// word 1 the brightness steps, and words 2 and 3 the packet size. Group counts round up to
    /// 8-pixel blocks: 256 by 224 gives 32 by 28 groups, and a width of 250 still gives (250 + 7) /
    /// 8 = 32.
    /// </summary>
    void DrawSolidColour(DisplayPacket packet, SolidColourScene scene)
    {
        RgbaPixel colour = scene.Colour;
        uint[] data = ClearUploadConstants();
        data[0] = D3D11ConstantPacking.Bytes(colour.R, colour.G, colour.B, colour.A);
        data[1] = (uint)scene.Brightness.StepsAboveBlack;
        data[2] = packet.Size.X;
        data[3] = packet.Size.Y;

        unsafe
        {
            fixed (uint* bytes = data)
                UploadBuffer(constants, (IntPtr)bytes, data.Length * sizeof(uint));
        }

        owner.Context.CSSetShader(shader);
        owner.Context.CSSetConstantBuffer(0, constants);
        owner.Context.CSSetUnorderedAccessView(0, view);
        owner.Context.Dispatch((uint)((packet.Size.X + 8 - 1) / 8), (uint)((packet.Size.Y + 8 - 1) / 8), 1);
    }
    /// <summary>
    /// Returns at once if already disposed. Otherwise it clears every stage binding this renderer
    /// may have left on the shared context, so that no released object stays bound, and only then
    /// releases the resources.
    /// </summary>
    public void Dispose()
    {
        if (disposed)
            return;

        owner.VerifyOwner();
        owner.Context.CSSetShader(null);
        owner.Context.VSSetShader(null);
        owner.Context.PSSetShader(null);
        owner.Context.PSUnsetShaderResource(0);
        owner.Context.PSSetConstantBuffer(0, null);
        owner.Context.CSSetConstantBuffer(0, null);
        owner.Context.CSSetShaderResource(0, null);
        UnbindSpriteLayers();
        DisposeResources();
        disposed = true;
    }
    /// <summary>
    /// Registers the value for disposal and returns it, so creation and ownership fit in one
    /// expression.
    /// </summary>
    internal T Own<T>(T value) where T : IDisposable
    {
        resources.Add(value);
        return value;
    }

    /// <summary>
    /// Disposes in reverse order of creation, so views go before the textures they view. It then
    /// empties the list, so a later call disposes nothing.
    /// </summary>
    private void DisposeResources()
    {
        for (int index = resources.Count - 1; index >= 0; index--)
            resources[index].Dispose();

        resources.Clear();
    }

    private ID3D11ComputeShader LoadShader(string name)
        => owner.Device.CreateComputeShader(LoadShaderBytes(name));

    /// <summary>
    /// Copies the whole stream into a byte array for the device's create calls. A null stream from
    /// the opener throws InvalidDataException naming the shader.
    /// </summary>
    private byte[] LoadShaderBytes(string name)
    {
        using Stream source = openShaderResource(name)
            ?? throw new InvalidDataException($"Build-generated shader {name} is missing.");
        using MemoryStream destination = new();
        source.CopyTo(destination);
        return destination.ToArray();
    }
    /// <summary>
    /// Lets several layers name one overlay as long as their pictures are Equal. With shown null it
    /// just returns the overlay.
    /// </summary>
    static OverlayBlendLayer? SameOverlay(OverlayBlendLayer? shown, OverlayBlendLayer overlay)
    {
        if (shown != null && !Equals(shown.Picture, overlay.Picture))
            throw new InvalidOperationException("A frame's layers show two different effect overlays.");
        return overlay;
    }
    /// <summary>
    /// The same check for turning floors, using the floor's own Equals.
    /// </summary>
    internal static AffineFloor SameFloor(AffineFloor? shown, AffineFloor floor)
    {
        if (shown != null && !shown.Equals(floor))
            throw new InvalidOperationException("A frame shows two different turning floors.");
        return floor;
    }
    void DispatchBackgroundMath(OverlayBlendLayer layer)
    {
        uint[] data = ClearUploadConstants();
        // Any operation other than Add selects SubtractLayer.
        data[0] = layer.Operation == BlendOperation.Add ? (uint)D3D11TileOperation.AddLayer : (uint)D3D11TileOperation.SubtractLayer;
        data[8] = 1;
        data[14] = 4;
        data[25] = (uint)layer.FirstLine;
        data[26] = 224;
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Horizontal, layer.Horizontal, 0);
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Vertical, ShownFxOverlay.VerticalScroll(layer.Picture), 0);

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }

        // The same fixed 32 by 28 group grid used by every tile pass.
        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }
    /// <summary>
    /// Adds a colour inside a window. Words 10 to 12 hold the colour's fade levels. When the layer
    /// has steps, words 16 to 19 carry the first line, lines per step, step count and shift;
    /// without steps they stay zero.
    /// </summary>
    void DispatchColorWindows(ColourAddWindowLayer layer)
    {
        uint[] data = ClearUploadConstants();
        data[0] = (uint)D3D11TileOperation.LineColourAdd;
        FadeLevelColour levels = ShaderLevels(layer.Colour);
        data[10] = (uint)levels.Red;
        data[11] = (uint)levels.Green;
        data[12] = (uint)levels.Blue;
        data[26] = 224;
        if (layer.Steps is { } steps)
        {
            data[16] = (uint)steps.FirstLine;
            data[17] = (uint)steps.LinesPerStep;
            data[18] = (uint)steps.Steps;
            data[19] = (uint)steps.Shift;
        }

        D3D11WindowPacking.Pack(data, layer.Window);

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }

        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }
    /// <summary>
    /// Draws the last rendered frame into target, placed in the viewport DisplayViewport picks for
    /// the client size. A zero-width or zero-height client, or no rendered frame, throws before any
    /// state changes.
    /// </summary>
    internal void DrawDisplay(ID3D11RenderTargetView target, Extent16<DisplayPixels> client)
    {
        owner.VerifyOwner();
        ObjectDisposedException.ThrowIf(disposed, this);
        if (client.X == 0 || client.Y == 0)
            throw new ArgumentOutOfRangeException(nameof(client), client, "A display target must have positive dimensions.");
        if (renderedDisplay == null)
            throw new InvalidOperationException("No frame has been submitted for display.");

        DisplayViewport viewport = DisplayViewport.ForClient(client);
        // The viewport values are signed, so the shared array is viewed as ints; only words 0 to 3
        // are set.
        Span<int> data = MemoryMarshal.Cast<uint, int>(ClearUploadConstants().AsSpan());
        data[0] = viewport.Offset.X;
        data[1] = viewport.Offset.Y;
        data[2] = viewport.Size.X;
        data[3] = viewport.Size.Y;

        unsafe { fixed (int* bytes = &data.GetPinnableReference()) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(int)); }

        // The output must leave compute UAV slot 0 before the pixel shader can read it as a
        // resource; the sprite textures are unbound as well.
        owner.Context.CSSetUnorderedAccessView(0, null);
        UnbindSpriteLayers();
        owner.Context.OMSetRenderTargets(target);
        owner.Context.RSSetViewport(0, 0, client.X, client.Y);
        owner.Context.IASetInputLayout(null);
        owner.Context.IASetPrimitiveTopology(PrimitiveTopology.TriangleList);
        owner.Context.VSSetShader(displayVertexShader);
        owner.Context.PSSetShader(displayPixelShader);
        owner.Context.PSSetConstantBuffer(0, constants);
        owner.Context.PSSetShaderResource(0, displaySource);
        // Three vertices with no vertex buffer or input layout, so the vertex shader must take its
        // positions from the vertex index.
        owner.Context.Draw(3, 0);
        // Unbinds the output and the target, so a later compute pass can bind the output as a UAV
        // again.
        owner.Context.PSUnsetShaderResource(0);
        owner.Context.OMSetRenderTargets(Array.Empty<ID3D11RenderTargetView>());
    }

    /// <summary>
    /// Composes a gameplay frame under an X-ray style blend in one pass. Words 3 and 4 hold the
    /// foreground scroll, cut to 16 bits as DispatchTile expects; word 9 holds the packed blend and
    /// words 10 to 12 the fade levels of its colour. Word 14 holds the stage source and word 27 the
    /// stage's pixelation size.
    /// </summary>
    void DispatchXrayRoom(GameplayBlendLayer layer)
    {
        GameplaySceneView view = layer.Gameplay.View;
        uint[] data = ClearUploadConstants();
        data[0] = (uint)D3D11TileOperation.XrayRoom;
        data[3] = (ushort)view.ForegroundScroll.X;
        data[4] = (ushort)view.ForegroundScroll.Y;
        data[8] = (uint)(layer.RevealBlocks ? 1 : 0);
        ShaderBlend blend = ShaderBlendOf(layer);
        data[9] = BlendWord(blend);
        FadeLevelColour fadeLevels = ShaderLevels(blend.Colour);
        data[10] = (uint)fadeLevels.Red;
        data[11] = (uint)fadeLevels.Green;
        data[12] = (uint)fadeLevels.Blue;
        var stage = StageOf(layer.Gameplay);
        data[14] = stage.Source;
        // A background behind gives Background, or BackgroundAndOverlay when an overlay is also
        // behind. With no background behind, an overlay gives Overlay. With neither, placement is
        // null, so word 22 stays 0 and word 15 holds the enum's default.
        D3D11BlendBehind? placement = layer.BackgroundBehind
            ? (layer.OverlayBehind == null ? D3D11BlendBehind.Background
                : D3D11BlendBehind.BackgroundAndOverlay)
            : (layer.OverlayBehind == null ? null : D3D11BlendBehind.Overlay);
        data[22] = (uint)(placement.HasValue ? 1 : 0);
        data[15] = (uint)(placement ?? default);
        data[26] = 224;
        data[27] = (uint)stage.Pixelation.Size;
        if (layer.OverlayBehind is { } fx)
            data[21] = (uint)fx.FirstLine;

        for (int line = 32; line < 224; line++)
        {
            int word = 32 + line * 4;
            ScreenLayers shown = layer.Gameplay.ShownLayersAt(line);
            data[word + 2] = D3D11ConstantPacking.Bytes(0, 0,
                (byte)ShownWord(shown, bossBody: layer.Gameplay.BossBody != null), 0);
        }
        D3D11WindowPacking.Pack(data, layer.Window);
        PackStageScrolls(data, stage);
        if (layer.OverlayBehind is { } overlay)
        {
            D3D11LineScrolls.Pack(data, D3D11LineScrolls.BlendPlaneHorizontal, overlay.Horizontal, 0);
            D3D11LineScrolls.Pack(data, D3D11LineScrolls.BlendPlaneVertical, ShownFxOverlay.VerticalScroll(overlay.Picture), 0);
        }

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }

        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }

    /// <summary>
    /// Packs the shown layers into 1, 2 and 4. Bit 2 tests BossBody instead of Background when the
    /// scene has a boss body. So Foreground with BossBody gives 3 when there is a boss body, but
    /// only 1 when there is none.
    /// </summary>
    static uint ShownWord(ScreenLayers shown, bool bossBody) => ((shown & ScreenLayers.Foreground) != 0 ? 1u : 0u)
        | ((shown & (bossBody ? ScreenLayers.BossBody : ScreenLayers.Background)) != 0 ? 2u : 0u)
        | ((shown & ScreenLayers.Actors) != 0 ? 4u : 0u);

    /// <summary>
    /// What a gameplay blend means to the tile shader: which layers take part, add or subtract,
    /// whether the result is halved, and the blend colour.
    /// </summary>
    private readonly record struct ShaderBlend(BlendedLayers Blended, BlendOperation Operation, bool Halved, RgbColor Colour);

    /// <summary>
    /// Source word, base scroll, optional line scrolls and pixelation for whatever fills the
    /// background slot: the room background or a boss body.
    /// </summary>
    private readonly record struct BackgroundStage(uint Source, Offset16<BackgroundPixels> Scroll, LineScroll? Horizontal,
        LineScroll? Vertical, BackgroundPixelation Pixelation);

    /// <summary>
    /// Carries the packet into each scene callback, so every path receives both the scene and the
    /// packet.
    /// </summary>
    private readonly record struct PacketDrawing(D3D11FrameRenderer Renderer, DisplayPacket Packet) : IDisplaySceneDrawer
    {
        public void DrawLayered(LayeredScene scene) => Renderer.DrawLayers(Packet, scene);

        public void DrawTurningFloor(FloorScene scene) => Renderer.DrawTurningFloor(Packet, scene);

        public void DrawSolidColour(SolidColourScene scene) => Renderer.DrawSolidColour(Packet, scene);
    }

    /// <summary>
    /// Turns each known gameplay blend into a ShaderBlend; any other type throws. X-ray dimming
    /// keeps only the backdrop and foreground when its mode keeps backgrounds, and all four
    /// otherwise. It subtracts when the mode keeps darkness or the room darkens. It halves only
    /// when it does not keep darkness and an overlay lies behind.
    /// </summary>
    static ShaderBlend ShaderBlendOf(GameplayBlendLayer layer) => layer.Blend switch
    {
        FirefleaDarknessBlend fleas => new ShaderBlend(BlendedLayers.Backdrop | BlendedLayers.Background,
            BlendOperation.Subtract, false, fleas.Shade),
        PhantoonTranslucenceBlend => new ShaderBlend(BlendedLayers.Backdrop | BlendedLayers.Actors | BlendedLayers.Foreground,
            BlendOperation.Add, false, RgbColor.Black),
        EffectBehindRoomBlend effect => new ShaderBlend(effect.Effect.Blended, effect.Effect.Operation,
            false, RgbColor.Black),
        XrayDimmingBlend xray => new ShaderBlend(xray.Mode.KeepsBackgrounds
                ? BlendedLayers.Backdrop | BlendedLayers.Foreground
                : BlendedLayers.Backdrop | BlendedLayers.Actors | BlendedLayers.Background | BlendedLayers.Foreground,
            xray.Mode.KeepsDarkness || xray.RoomDarkens ? BlendOperation.Subtract : BlendOperation.Add,
            !xray.Mode.KeepsDarkness && layer.OverlayBehind != null, xray.Tint),
        _ => throw new InvalidOperationException($"Undefined gameplay blend {layer.Blend}."),
    };
    /// <summary>
    /// Folds a ShaderBlend into the bits above. PhantoonTranslucenceBlend adds backdrop, actors and
    /// foreground, giving 32 | 16 | 1 = 49. FirefleaDarknessBlend subtracts backdrop and
    /// background, giving 32 | 2 | 128 = 162. Operations other than Add and Subtract throw.
    /// </summary>
    static uint BlendWord(ShaderBlend blend) => ((blend.Blended & BlendedLayers.Foreground) != 0 ? BlendsForeground : 0u)
        | ((blend.Blended & BlendedLayers.Background) != 0 ? BlendsBackground : 0u)
        | ((blend.Blended & BlendedLayers.Actors) != 0 ? BlendsActors : 0u)
        | ((blend.Blended & BlendedLayers.Backdrop) != 0 ? BlendsBackdrop : 0u)
        | (blend.Halved ? BlendHalves : 0u)
        | (blend.Operation switch
        {
            BlendOperation.Add => 0u,
            BlendOperation.Subtract => BlendSubtracts,
            _ => throw new InvalidOperationException($"Undefined blend operation {blend.Operation}."),
        });
    /// <summary>
    /// A draw without a depth is accepted only when its image is empty, and it is then placed
    /// BehindRoom. A non-empty image with no depth throws.
    /// </summary>
    internal static ActorDepth DepthOf(ImageSpriteDraw draw)
        => draw.Depth ?? (draw.Image.IsEmpty ? ActorDepth.BehindRoom
            : throw new InvalidDataException($"Gameplay sprite draw {draw} shows a frame with no depth among the room's layers."));
    /// <summary>
    /// Numbers the depths back to front from 0 to 3; Inserting uses each number as a bit index.
    /// </summary>
    internal static uint DepthWord(ActorDepth depth) => depth switch
    {
        ActorDepth.BehindRoom => 0,
        ActorDepth.BehindRoomInFrontOfFloor => 1,
        ActorDepth.BehindFrontParts => 2,
        ActorDepth.InFront => 3,
        _ => throw new InvalidOperationException($"Undefined actor depth {depth}."),
    };
    /// <summary>
    /// Sets bit DepthWord(depth) for each depth. Duplicates set the same bit, and an empty span
    /// gives 0.
    /// </summary>
    private static uint Inserting(ReadOnlySpan<ActorDepth> depths)
    {
        uint mask = 0;
        foreach (var depth in depths)
            mask |= 1u << (int)DepthWord(depth);

        return mask;
    }

    /// <summary>
    /// A back part is 1 and a front part is 2 in the drawn-depth word of a plane pass.
    /// </summary>
    private static uint PicturePart(bool inFront) => inFront ? 2u : 1u;

    /// <summary>
    /// Composes the message box from its corner, held in words 3 and 4, over its line range. For
    /// example, FirstLine −8 and EndLine 40 are sent as 0 and 40.
    /// </summary>
    void DispatchMessage(MessageBoxLayer layer)
    {
        uint[] data = ClearUploadConstants();
        data[0] = (uint)D3D11TileOperation.MessageText;
        data[3] = layer.Corner.X;
        data[4] = layer.Corner.Y;
        // Clamped so a box placed to run off the screen composes its visible part instead of writing out of range.
        data[25] = (uint)Math.Clamp(layer.FirstLine, 0, 224);
        data[26] = (uint)Math.Clamp(layer.EndLine, 0, 224);

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }
        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }

    void DispatchFloorRoom(TurningRoomLayer layer)
    {
        int spriteLine = layer.LowerBand?.FirstLine ?? 224;
        var scenery = layer.Scenery;
        if (scenery != null)
        {
            DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
            {
                Table = roomLevels.PlaneTable(scenery.Plane),
                Scroll = PlaneScroll(scenery.Scroll),
                RoomSource = D3D11RoomSource.PicturedPlane,
                FirstScanline = (uint)layer.HudLines,
            });
        }
        DispatchTile(D3D11TileOperation.InsertSprites, new D3D11TileDispatch { DrawnDepth = Inserting(BehindFloor), FirstScanline = (uint)layer.HudLines, EndScanline = (uint)spriteLine });
        DispatchFloor(layer.Transform, layer.HudLines, spriteLine, FloorColorBlend.None);
        DispatchTile(D3D11TileOperation.InsertSprites, new D3D11TileDispatch
        {
            DrawnDepth = Inserting(InFrontOfFloor),
            FirstScanline = (uint)layer.HudLines,
            EndScanline = (uint)spriteLine,
        });

        var band = layer.LowerBand;
        if (band is not { } loaded)
            return;

        foreach (var part in GameplaySceneLayer.Order)
        {
            switch (part)
            {
                case GameplayLayer.BackActors or GameplayLayer.MiddleActors or GameplayLayer.FrontActors:
                    DispatchTile(D3D11TileOperation.InsertSprites, new D3D11TileDispatch
                    {
                        DrawnDepth = Inserting(ActorsAt(part)),
                        FirstScanline = (uint)spriteLine,
                    });
                    break;
                case GameplayLayer.BackgroundBack or GameplayLayer.BackgroundFront:
                    DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
                    {
                        RoomSource = D3D11RoomSource.Background,
                        Scroll = PlaneScroll(PlaneConversions.AsPlaneOffset(loaded.Scroll)),
                        DrawnDepth = PicturePart(part == GameplayLayer.BackgroundFront),
                        FirstScanline = (uint)spriteLine,
                    });
                    break;
                case GameplayLayer.BossBodyBack or GameplayLayer.ForegroundBack
                    or GameplayLayer.BossBodyFront or GameplayLayer.ForegroundFront:
                    break;
                default:
                    throw new InvalidOperationException($"Undefined gameplay layer {part}.");
            }
        }
    }

    /// <summary>
    /// Returns the rooms' warning only when its depth matches the one asked for. A warning
    /// therefore fills at most one of the two warning slots in RoomLevelLayers.
    /// </summary>
    static ShownRoomWarning? WarningAt(RoomBackgrounds? rooms, RoomWarningDepth depth)
        => rooms?.Warning is { Depth: var warningDepth } warning && warningDepth == depth ? warning : null;

    /// <summary>
    /// Maps the three actor layers to their depth sets. Any other layer throws, so callers pass
    /// only actor parts.
    /// </summary>
    static ReadOnlySpan<ActorDepth> ActorsAt(GameplayLayer layer) => layer switch
    {
        GameplayLayer.BackActors => ActorsBehindRoom,
        GameplayLayer.MiddleActors => ActorsBehindFrontParts,
        GameplayLayer.FrontActors => ActorsInFront,
        GameplayLayer.BackgroundBack or GameplayLayer.BossBodyBack or GameplayLayer.ForegroundBack
            or GameplayLayer.BackgroundFront or GameplayLayer.BossBodyFront or GameplayLayer.ForegroundFront
            => throw new InvalidOperationException($"Gameplay layer {layer} shows no actors."),
        _ => throw new InvalidOperationException($"Undefined gameplay layer {layer}."),
    };
    /// <summary>
    /// Composes an ordinary gameplay scene below the HUD, walking GameplaySceneLayer.Order for each
    /// run of lines. Actor parts insert sprites of their depths. Background parts draw only when
    /// there is no boss body, boss-body parts only when there is one, and foreground parts use the
    /// view's foreground scroll. A part is skipped in any run where its layer is hidden.
    /// </summary>
    void DispatchOrdinaryGameplay(GameplaySceneLayer layer)
    {
        GameplaySceneView view = layer.View;
        {
                    // Consecutive lines showing the same layers share one pass per layer.
                    int line = 32;
                    while (line < 224)
                    {
                        var shown = layer.ShownLayersAt(line);
                        int end = line + 1;
                        while (end < 224 && layer.ShownLayersAt(end) == shown)
                            end++;

                        foreach (var part in GameplaySceneLayer.Order)
                        {
                            switch (part)
                            {
                                case GameplayLayer.BackActors or GameplayLayer.MiddleActors or GameplayLayer.FrontActors:
                                    if ((shown & ScreenLayers.Actors) != 0)
                                        DispatchTile(D3D11TileOperation.InsertSprites, new D3D11TileDispatch
                                        {
                                            DrawnDepth = Inserting(ActorsAt(part)),
                                            FirstScanline = (uint)line,
                                            EndScanline = (uint)end,
                                        });
                                    break;
                                case GameplayLayer.BackgroundBack or GameplayLayer.BackgroundFront:
                                    if (layer.BossBody == null && (shown & ScreenLayers.Background) != 0)
                                        DispatchBackgroundStage(layer, part == GameplayLayer.BackgroundFront, line, end);
                                    break;
                                case GameplayLayer.BossBodyBack or GameplayLayer.BossBodyFront:
                                    if (layer.BossBody != null && (shown & ScreenLayers.BossBody) != 0)
                                        DispatchBackgroundStage(layer, part == GameplayLayer.BossBodyFront, line, end);
                                    break;
                                case GameplayLayer.ForegroundBack or GameplayLayer.ForegroundFront:
                                    if ((shown & ScreenLayers.Foreground) != 0)
                                        DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
                                        {
                                            RoomSource = D3D11RoomSource.Foreground,
                                            Scroll = PlaneConversions.AsPlaneScroll(view.ForegroundScroll),
                                            DrawnDepth = PicturePart(part == GameplayLayer.ForegroundFront),
                                            FirstScanline = (uint)line,
                                            EndScanline = (uint)end,
                                        });
                                    break;
                                default:
                                    throw new InvalidOperationException($"Undefined gameplay layer {part}.");
                            }
                        }

                        line = end;
                    }
        }
    }
    /// <summary>
    /// A boss body takes the background's place. Its source word is 6 ORed with what
    /// WrittenOverBackgroundOf gives for the rooms, and its own scroll, line scrolls and pixelation
    /// apply. Without a boss body, the rooms' background source, the view's background scroll and
    /// the scene's background line scrolls are used, unpixelated.
    /// </summary>
    static BackgroundStage StageOf(GameplaySceneLayer layer)
        => layer.BossBody is { } body
            ? new BackgroundStage(
                6u | D3D11RoomSources.WrittenOverBackgroundOf(layer.Rooms),
                body.Scroll, body.Horizontal, body.Vertical, body.Pixelation)
            : new BackgroundStage(D3D11RoomSources.BackgroundSourceOf(layer.Rooms),
                layer.View.BackgroundScroll, layer.BackgroundLineScrolls.Horizontal, layer.BackgroundLineScrolls.Vertical,
                BackgroundPixelation.Unpixelated);

    /// <summary>
    /// Draws the back or front part of the background stage over lines first to end. Words 8 and 15
    /// are set to 1, and the stage scroll is the base of its line scroll tables.
    /// </summary>
    void DispatchBackgroundStage(GameplaySceneLayer layer, bool frontPart, int first, int end)
    {
        BackgroundStage stage = StageOf(layer);
        uint[] data = ClearUploadConstants();
        data[0] = (uint)D3D11TileOperation.Layer;
        data[7] = PicturePart(frontPart);
        data[8] = 1;
        data[15] = 1;
        data[14] = stage.Source;
        data[25] = (uint)first;
        data[26] = (uint)end;
        data[27] = (uint)stage.Pixelation.Size;
        PackStageScrolls(data, stage);

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }
        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }
    /// <summary>
    /// Packs the horizontal and vertical line scrolls, each with the stage scroll's matching axis
    /// as its base.
    /// </summary>
    static void PackStageScrolls(uint[] data, BackgroundStage stage)
    {
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Horizontal, stage.Horizontal, stage.Scroll.X);
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Vertical, stage.Vertical, stage.Scroll.Y);
    }
    /// <summary>
    /// Adds a pictured plane behind what is already composed, over the whole frame. Its plane table
    /// goes in word 1 and the room-source word 14 is 11. When it glows over another plane, that
    /// plane's table and scroll fill words 16, 18 and 19, with a flag in word 23. Word 11 flags a
    /// glow over a sprites layer, whose run DrawLayers shows before this dispatch.
    /// </summary>
    void DispatchAddPlaneBehind(AddedPicturedPlaneLayer layer)
    {
        uint[] data = ClearUploadConstants();
        data[0] = (uint)D3D11TileOperation.AddLayerBehind;
        data[1] = roomLevels.PlaneTable(layer.Plane);
        data[8] = 1;
        data[15] = 1;
        data[26] = 224;
        data[14] = 11;
        data[11] = layer.GlowsOverSprites != null ? 1u : 0u;
        if (layer.GlowsOver is { } glow)
        {
            int mask = 16;
            data[mask] = roomLevels.PlaneTable(glow.Plane);
            data[mask + 2] = (uint)glow.Scroll.X;
            data[mask + 3] = (uint)glow.Scroll.Y;
            data[mask + 7] = 1;
        }
        // Horizontal offsets come from the wave table; the vertical scroll is one base value with
        // no table.
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Horizontal, layer.HorizontalWave, 0);
        D3D11LineScrolls.Pack(data, D3D11LineScrolls.Vertical, null, layer.VerticalScroll);

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }
        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }
    /// <summary>
    /// Reinterprets signed offsets as 16-bit positions, so an offset of −1 becomes 65535.
    /// </summary>
    static Position16<PlanePixels> PlaneScroll(Offset16<PlanePixels> scroll)
        => new((ushort)scroll.X, (ushort)scroll.Y);

    /// <summary>
    /// Lists the pictured planes a layer reads, so that DrawLayers can give each one a table. An
    /// added plane that glows over another contributes both planes.
    /// </summary>
    static IEnumerable<PicturedPlane> PicturedPlanes(DisplayLayer layer)
        => layer switch
        {
            PicturedPlaneLayer plane => [plane.Plane],
            TurningRoomLayer { Scenery: { } scenery } => [scenery.Plane],
            AddedPicturedPlaneLayer { GlowsOver: { } glow } added => [added.Plane, glow.Plane],
            AddedPicturedPlaneLayer added => [added.Plane],
            _ => [],
        };
    // The sprite draws of one scene, split by its sprite layers' positions; any other layer draws none.
    static SpriteRun[] SpriteRuns(LayeredScene scene)
    {
        var layers = scene.Layers;
        var runs = new SpriteRun[layers.Length];
        int first = scene.Paint.SpriteDraws.Length;
        // Runs are handed out from the last layer back, starting after the paint's draws. The
        // scene's draw list must therefore hold the paint's draws first, then the sprites layers'
        // draws in reverse layer order. For example, 3 paint draws, layer 0 with 2 draws and layer
        // 2 with 4 draws give layer 2 the run (3, 4) and layer 0 the run (7, 2). The total, 9,
        // must equal the scene's draw count or this throws.
        for (int index = layers.Length - 1; index >= 0; index--)
        {
            if (layers[index] is SpritesLayer sprites)
            {
                runs[index] = new SpriteRun(first, sprites.Draws.Length);
                first += sprites.Draws.Length;
            }
        }
        if (first != scene.SpriteDraws.Length)
            throw new InvalidOperationException(
                "A scene's sprite layers do not account for its sprite draws.");
        return runs;
    }
    /// <summary>
    /// Finds the run of this exact sprites layer object by reference. An equal but separate layer,
    /// or one from another scene, throws.
    /// </summary>
    static SpriteRun RunOf(LayeredScene scene, SpriteRun[] runs, SpritesLayer sprites)
    {
        var layers = scene.Layers;
        for (int index = 0; index < layers.Length; index++)
        {
            if (ReferenceEquals(layers[index], sprites))
                return runs[index];
        }
        throw new InvalidOperationException(
            "A glow names sprites that are not one of its scene's sprite layers.");
    }

    /// <summary>
    /// Composes a layered scene. It rejects layer types it cannot draw and allows at most one
    /// message box, HUD, overlay and turning floor per frame. It then gathers what the GPU buffers
    /// need, uploads them, dispatches each layer in order and ends with a brightness pass.
    /// </summary>
    void DrawLayers(DisplayPacket packet, LayeredScene scene)
    {
        foreach (var candidate in scene.Layers)
            if (candidate is not (PicturedPlaneLayer or AddedPicturedPlaneLayer or PictureGridLayer or HudLayer or ScreenTintLayer or SpritesLayer or TurningFloorLayer or TurningRoomLayer or ColourAddWindowLayer or OverlayBlendLayer or MessageBoxLayer or GameplaySceneLayer or InsetSceneLayer or GameplayBlendLayer or ScreenGradientLayer))
                throw new NotSupportedException($"GPU layer {candidate.GetType().Name} is not implemented yet.");

        // A message box or HUD may appear in several layers only when they share one picture
        // object; reference equality is required.
        SpriteSheetFrame? message = null;
        PicturedHud? hud = null;
        foreach (DisplayLayer candidate in scene.Layers)
        {
            switch (candidate)
            {
                case MessageBoxLayer box:
                    if (message != null && !ReferenceEquals(message, box.Picture))
                        throw new InvalidOperationException("A frame shows two different message boxes.");
                    message = box.Picture;

                    break;
                case HudLayer hudLayer:
                    if (hud != null && !ReferenceEquals(hud, hudLayer.Hud))
                        throw new InvalidOperationException("A frame shows two different HUDs.");
                    hud = hudLayer.Hud;
                    break;
            }
        }
        // Gameplay data comes only from the first layer: either a gameplay scene or the gameplay
        // under an X-ray blend. Otherwise rooms stays null, and every room-level slot that depends
        // on it gets null.
        GameplaySceneLayer? gameplay = scene.Layers is [GameplaySceneLayer base_, ..] ? base_
            : scene.Layers is [GameplayBlendLayer blendLayer, ..] ? blendLayer.Gameplay
            : null;
        var rooms = gameplay?.Rooms;

        RoomBackgroundLayer? room = null;
        OverlayBlendLayer? overlayBehind = null;
        AffineFloor? turnFloor = null;
        D3D11PictureColouring floorColouring = D3D11PictureColouring.OwnShading;
        List<PicturedPlane> planes = framePlanes;
        planes.Clear();
        List<PictureGrid> grids = frameGrids;
        grids.Clear();
        // Collects the turning floor, distinct grids and planes, the band's room and the overlay
        // behind. When several turning layers appear, the last one sets the floor colouring: Room
        // for a turning room, OwnShading for a turning floor.
        foreach (var candidate in scene.Layers)
        {
            if (candidate is TurningFloorLayer turningFloor)
            {
                turnFloor = SameFloor(turnFloor, turningFloor.Floor);
                floorColouring = D3D11PictureColouring.OwnShading;
            }

            if (candidate is PictureGridLayer pictureGrid && pictureGrid.Grid is { } grid
                && !grids.Contains(grid))
            {
                grids.Add(grid);
            }

            foreach (var plane in PicturedPlanes(candidate))
            {
                if (!planes.Contains(plane))
                    planes.Add(plane);
            }

            if (candidate is TurningRoomLayer roomPaint)
            {
                // A band without a room keeps any room found earlier.
                room = roomPaint.LowerBand?.Room ?? room;
                turnFloor = SameFloor(turnFloor, roomPaint.Floor);
                floorColouring = D3D11PictureColouring.Room;
            }
            else if (candidate is OverlayBlendLayer overlay)
            {
                overlayBehind = SameOverlay(overlayBehind, overlay);
            }
            else if (candidate is GameplayBlendLayer { OverlayBehind: { } layerOverlayBehind })
            {
                overlayBehind = SameOverlay(overlayBehind, layerOverlayBehind);
            }
        }

        // Without rooms the background slots are all default, so the plane slot falls back to the
        // turning room's band room.
        D3D11BackgroundSlots backgroundSlots = rooms?.Background.Map<D3D11BackgroundSlots>(D3D11BackgroundSlots.Of) ?? default;
        // The reused lists are copied into new arrays, so clearing them next frame leaves these
        // tables unchanged; an empty list becomes a null table.
        RoomLevelLayers levelLayers = new(rooms?.Foreground, backgroundSlots.Plane ?? room, rooms?.DoorSource,
                WarningAt(rooms, RoomWarningDepth.AfterDoors), backgroundSlots.Sky, ShownFxOverlay.Of(overlayBehind?.Picture),
                WarningAt(rooms, RoomWarningDepth.AfterOverlay), turnFloor, gameplay?.BossBody?.Body,
                backgroundSlots.Reveal, backgroundSlots.Image, message, hud,
                planes.Count == 0 ? null : new PicturedPlaneTables(ImmutableCollectionsMarshal.AsImmutableArray(planes.ToArray())),
                grids.Count == 0 ? null : new PictureGridTables(ImmutableCollectionsMarshal.AsImmutableArray(grids.ToArray())),
                scene.Paint.Gameplay == null ? D3D11PictureColouring.None : D3D11PictureColouring.OwnPalette, floorColouring);
        // The set of needed images is rebuilt each frame from the sprite draws and the room
        // levels. Hold keeps those images in the atlas before anything is packed against it.
        images.Needed.Clear();
        D3D11SpriteDrawBuffer.Collect(scene.SpriteDraws.AsSpan(), images.Needed);
        roomLevels.Collect(levelLayers, images.Needed);
        images.Hold(images.Needed);

        // Whether the first layer is gameplay, X-ray or a turning room decides how PackOrder
        // places paint draws that have no depth.
        bool composesGameplay = scene.Layers is [GameplaySceneLayer or GameplayBlendLayer or TurningRoomLayer, ..];
        PackOrder(scene, composesGameplay);
        spriteDraws.Pack(CollectionsMarshal.AsSpan(packedDraws), CollectionsMarshal.AsSpan(packedDepths), images);
        SpriteRun[] ownSprites = SpriteRuns(scene);
        // A run over every draw in the scene, shown for the backdrop and for layers that have no
        // run of their own.
        SpriteRun framePaint = new(0, scene.SpriteDraws.Length);

        unsafe
        {
            fixed (uint* words = spriteDraws.Upload)
                UploadBuffer(spriteDraws.Buffer, (IntPtr)words, spriteDraws.Upload.Length * sizeof(uint));
        }
        // The floor image changes only when this frame has a turning floor.
        if (turnFloor != null)
            floorImage.Show(turnFloor);
        // The room-level buffer is uploaded only when Pack returns true.
        if (roomLevels.Pack(levelLayers, images))
        {
            unsafe
            {
                fixed (uint* words = roomLevels.Upload)
                    UploadBuffer(roomLevels.Buffer, (IntPtr)words, roomLevels.Upload.Length * sizeof(uint));
            }
        }

        // Packed after roomLevels, so that it receives the colour slots of this frame's levels.
        sceneColours.Pack(scene.Paint, roomLevels.ColourSlots);
        unsafe
        {
            fixed (uint* words = sceneColours.Upload)
                UploadBuffer(sceneColours.Buffer, (IntPtr)words, sceneColours.Upload.Length * sizeof(uint));
        }

        // Binds the tile shader and every input once. The layer helpers rely on these bindings,
        // and DispatchGradient and DrawWindow restore them after changing them.
        owner.Context.CSSetShader(tileShader);
        owner.Context.CSSetConstantBuffer(0, constants);
        owner.Context.CSSetShaderResource(0, sceneColours.View);
        owner.Context.CSSetShaderResource(1, spriteDraws.View);
        owner.Context.CSSetShaderResource(3, roomLevels.View);
        owner.Context.CSSetShaderResource(4, images.View);
        owner.Context.CSSetShaderResource(5, floorImage.View);
        owner.Context.CSSetUnorderedAccessView(0, view);
        BindSpriteLayers();
        shownSprites = null;
        // The sprite textures are filled before the backdrop pass, so they hold this frame's draws
        // from the first dispatch on.
        ShowSprites(framePaint);
        DispatchTile(D3D11TileOperation.Backdrop, new D3D11TileDispatch());

        for (int index = 0; index < scene.Layers.Length; index++)
        {
            DisplayLayer layer = scene.Layers[index];
            // A sprites layer shows only its own run, and a glowing added plane shows the run of
            // the sprites it glows over; every other layer shows all draws. ShowSprites draws
            // again only when the run changes.
            ShowSprites(layer switch
            {
                SpritesLayer => ownSprites[index],
                AddedPicturedPlaneLayer { GlowsOverSprites: { } behind } => RunOf(scene, ownSprites, behind),
                _ => framePaint,
            });

            switch (layer)
            {
                case GameplayBlendLayer xray: DispatchXrayRoom(xray); break;
                case InsetSceneLayer whole: DrawWindow(packet, whole); break;
                case GameplaySceneLayer scene_: DispatchOrdinaryGameplay(scene_); break;
                case MessageBoxLayer messageBox: DispatchMessage(messageBox); break;
                case AddedPicturedPlaneLayer added: DispatchAddPlaneBehind(added); break;
                case OverlayBlendLayer overlay: DispatchBackgroundMath(overlay); break;
                case ColourAddWindowLayer windows: DispatchColorWindows(windows); break;
                case TurningRoomLayer turning: DispatchFloorRoom(turning); break;
                case TurningFloorLayer floor: DispatchFloor(floor.Transform, 0, 224, floor.Blend); break;
                // Word 10 chooses drawn or glowing sprites, word 11 flags a tint, and word 12
                // carries the tint's fade levels packed five bits each.
                case SpritesLayer sprites:
                    DispatchTile(D3D11TileOperation.InsertSprites, new D3D11TileDispatch
                    {
                        Red = sprites.Blend switch
                        {
                            SpriteBlend.Drawn => 0u,
                            SpriteBlend.Glows => 1u,
                            _ => throw new InvalidOperationException(
                                $"Undefined sprite blend {sprites.Blend}."),
                        },
                        Green = (uint)(sprites.Tint != null ? 1 : 0),
                        Blue = sprites.Tint is { } spriteTint
                            ? PackedShaderLevels(spriteTint.ShownWith(D3D11ColourBlend.Instance)) : 0u,
                    });
                    break;
                case PictureGridLayer gridded: DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
                {
                    Table = roomLevels.GridTable(gridded.Grid),
                    Scroll = PlaneScroll(gridded.Scroll),
                    RoomSource = D3D11RoomSource.PictureGrid,
                    Window = gridded.Window,
                }); break;
                case PicturedPlaneLayer maps: DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
                    {
                        Table = roomLevels.PlaneTable(maps.Plane),
                        Scroll = PlaneScroll(maps.Scroll),
                        RoomSource = D3D11RoomSource.PicturedPlane,
                        TransparentZero = maps.DrawsOpaque ? 0u : 1u,
                        Pixelation = maps.Pixelation,
                    }); break;
                // The HUD covers the lines before 32, the same lines the gameplay passes leave
                // alone.
                case HudLayer hudShown: DispatchTile(D3D11TileOperation.Layer, new D3D11TileDispatch
                {
                    RoomSource = D3D11RoomSource.Hud,
                    TransparentZero = hudShown.DrawsOpaque ? 0u : 1u,
                    EndScanline = 32,
                }); break;
                case ScreenTintLayer tintLayer:
                    FadeLevelColour levels = ShaderLevels(tintLayer.Colour.ShownWith(D3D11ColourBlend.Instance));
                    DispatchTile(D3D11TileOperation.AddColour, new D3D11TileDispatch
                    {
                        Red = (uint)levels.Red,
                        Green = (uint)levels.Green,
                        Blue = (uint)levels.Blue,
                    });
                    break;
                case ScreenGradientLayer layerGradient: DispatchGradient(layerGradient.Gradient); break;
                default: throw new InvalidOperationException($"Undefined {nameof(DisplayLayer)} {layer}.");
            }
        }

        // The packet's brightness is applied last, over everything composed.
        DispatchTile(D3D11TileOperation.Brightness, new D3D11TileDispatch
        {
            Level = (uint)packet.Brightness.StepsAboveBlack,
        });
    }

    /// <summary>
    /// Compute passes read the two sprite textures as UAVs 1 and 2.
    /// </summary>
    void BindSpriteLayers()
    {
        owner.Context.CSSetUnorderedAccessView(1, objectView);
        owner.Context.CSSetUnorderedAccessView(2, translucentView);
    }
    void UnbindSpriteLayers()
    {
        owner.Context.CSSetUnorderedAccessView(1, null);
        owner.Context.CSSetUnorderedAccessView(2, null);
    }
    /// <summary>
    /// Skips drawing when the run equals the one last drawn.
    /// </summary>
    void ShowSprites(SpriteRun run)
    {
        if (shownSprites == run)
            return;

        DrawSpriteLayer(run);
        shownSprites = run;
    }
    /// <summary>
    /// Clears both sprite textures to (0, 255, 0, 0). For a non-empty run it then rasterises the
    /// run twice: into the sprite texture and, flagged translucent, into the translucent texture.
    /// The textures are unbound as UAVs first, because Direct3D 11 does not keep a resource bound
    /// as a UAV while it is bound as a render target.
    /// </summary>
    void DrawSpriteLayer(SpriteRun run)
    {
        UnbindSpriteLayers();
        owner.Context.ClearUnorderedAccessView(objectView, new Int4(0, 255, 0, 0));
        owner.Context.ClearUnorderedAccessView(translucentView, new Int4(0, 255, 0, 0));
        if (run.Count != 0)
        {
            DrawSpriteRun(run, spriteTarget, translucent: false);
            DrawSpriteRun(run, translucentTarget, translucent: true);
        }
        BindSpriteLayers();
    }
    /// <summary>
    /// Draws run.Count instances of a four-vertex triangle strip. Words 0 and 1 give the first draw
    /// and the draw count, and word 2 flags the translucent pass. Every binding it makes is undone
    /// afterwards, so the compute passes can use the buffers and textures again.
    /// </summary>
    unsafe void DrawSpriteRun(SpriteRun run, ID3D11RenderTargetView target, bool translucent)
    {
        uint[] data = ClearUploadConstants();
        data[0] = (uint)run.First;
        data[1] = (uint)run.Count;
        data[2] = (uint)(translucent ? 1 : 0);
        fixed (uint* bytes = data)
            UploadBuffer(constants, (IntPtr)bytes, data.Length * sizeof(uint));

        owner.Context.VSSetConstantBuffer(0, constants);
        owner.Context.PSSetConstantBuffer(0, constants);
        owner.Context.OMSetRenderTargets(target);
        owner.Context.RSSetViewport(0, 0, 256, 224);
        owner.Context.RSSetState(spriteRasterizer);
        owner.Context.IASetInputLayout(null);
        owner.Context.IASetPrimitiveTopology(PrimitiveTopology.TriangleStrip);
        owner.Context.VSSetShader(spriteVertexShader);
        owner.Context.VSSetShaderResource(1, spriteDraws.View);
        owner.Context.PSSetShader(spritePixelShader);
        owner.Context.PSSetShaderResource(1, spriteDraws.View);
        owner.Context.PSSetShaderResource(4, images.View);
        owner.Context.DrawInstanced(4, (uint)run.Count, 0, 0);
        owner.Context.VSSetConstantBuffer(0, null);
        owner.Context.PSSetConstantBuffer(0, null);
        owner.Context.VSUnsetShaderResource(1);
        owner.Context.PSUnsetShaderResource(1);
        owner.Context.PSUnsetShaderResource(4);
        owner.Context.RSSetState(null);
        owner.Context.OMSetRenderTargets(Array.Empty<ID3D11RenderTargetView>());
    }

    /// <summary>
    /// Packs a tile pass into the constant layout the other dispatches share. Word 0 is the
    /// operation, 1 the table, 2 the window flag, 3 and 4 the scroll, 7 the drawn depth, 8
    /// transparent-zero, 9 the level, 10 to 12 the colour, and 14 the room source. Words 25 and 26
    /// are the first and end scanlines, and 27 the pixelation size.
    /// </summary>
    unsafe void DispatchTile(D3D11TileOperation operation, D3D11TileDispatch tile)
    {
        uint[] data = ClearUploadConstants();
        data[0] = (uint)operation;
        data[1] = tile.Table;
        data[3] = tile.Scroll.X;
        data[4] = tile.Scroll.Y;
        data[7] = tile.DrawnDepth;
        data[8] = tile.TransparentZero;
        data[9] = tile.Level;
        data[10] = tile.Red;
        data[11] = tile.Green;
        data[12] = tile.Blue;
        data[14] = (uint)tile.RoomSource;
        data[25] = tile.FirstScanline;
        data[26] = tile.EndScanline;
        data[27] = (uint)tile.Pixelation.Size;
        if (tile.Window is { } mask)
        {
            data[2] = 1;
            D3D11WindowPacking.Pack(data, mask);
        }

        fixed (uint* bytes = data)
            UploadBuffer(constants, (IntPtr)bytes, data.Length * sizeof(uint));

        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }
    /// <summary>
    /// Reused each frame. PackOrder fills both lists in step, so the draw at each index has its
    /// depth at the same index.
    /// </summary>
    readonly List<ImageSpriteDraw> packedDraws = new();
    readonly List<ActorDepth> packedDepths = new();

    /// <summary>
    /// Orders draws for the sprite buffer. The paint's draws come first with their resolved depth,
    /// then every sprites-layer draw, placed InFront.
    /// </summary>
    void PackOrder(LayeredScene scene, bool composesGameplay)
    {
        packedDraws.Clear();
        packedDepths.Clear();
        var draws = scene.SpriteDraws.AsSpan();
        int split = scene.Paint.SpriteDraws.Length;
        foreach (ref readonly var draw in draws[..split])
        {
            packedDraws.Add(draw);
            // In composed gameplay a paint draw with no depth throws unless its image is empty,
            // which puts it at BehindRoom. Elsewhere a missing depth means in front of the foreground.
            packedDepths.Add(composesGameplay ? DepthOf(draw)
                : draw.Depth ?? ActorDepth.InFront);
        }

        foreach (ref readonly var draw in draws[split..])
        {
            packedDraws.Add(draw);
            packedDepths.Add(ActorDepth.InFront);
        }
    }

    /// <summary>
    /// Draws the rotated, scaled floor over the given lines. Words 16 to 19 hold the matrix cos·s,
    /// sin·s, −sin·s, cos·s as float bits; at angle 0 and scale 2 that is 2, 0, −0, 2. The centre,
    /// scroll and floor image size follow. Word 24 is 0 for Backdrop and 2 for Repeat; other modes
    /// throw.
    /// </summary>
    unsafe void DispatchFloor(FloorView view, int firstScanline = 0, int endScanline = 224,
        FloorColorBlend blend = FloorColorBlend.None)
    {
        Span<int> data = MemoryMarshal.Cast<uint, int>(ClearUploadConstants().AsSpan());
        data[0] = (int)D3D11TileOperation.Floor;
        double cos = Math.Cos(view.Angle), sin = Math.Sin(view.Angle);
        data[16] = BitConverter.SingleToInt32Bits((float)(cos * view.Scale));
        data[17] = BitConverter.SingleToInt32Bits((float)(sin * view.Scale));
        data[18] = BitConverter.SingleToInt32Bits((float)(-sin * view.Scale));
        data[19] = BitConverter.SingleToInt32Bits((float)(cos * view.Scale));
        data[20] = view.Center.X;
        data[21] = view.Center.Y;
        data[22] = view.Scroll.X;
        data[23] = view.Scroll.Y;
        data[24] = view.Outside switch
        {
            FloorOverflowMode.Backdrop => 0,
            FloorOverflowMode.Repeat => 2,
            _ => throw new ArgumentOutOfRangeException(nameof(view), view.Outside, "Unknown floor overflow."),
        };
        data[25] = firstScanline;
        data[26] = endScanline;
        data[27] = (int)FloorBlendWord(blend);
        data[28] = floorImage.Extent.X;
        data[29] = floorImage.Extent.Y;

        fixed (int* bytes = &data.GetPinnableReference())
            UploadBuffer(constants, (IntPtr)bytes, data.Length * sizeof(int));

        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
    }

    static uint FloorBlendWord(FloorColorBlend blend) => blend switch
    {
        FloorColorBlend.None => FloorBlendsNot,
        FloorColorBlend.Subtract => FloorSubtractsSprites,
        FloorColorBlend.Opaque => FloorAddsOwnColour,
        _ => throw new InvalidOperationException($"Undefined floor blend {blend}."),
    };

    /// <summary>
    /// First gives 128 | 1 = 129, and Last gives 16 | 1 = 17.
    /// </summary>
    static uint GradientBlendWord(GradientBlend blend) => blend switch
    {
        GradientBlend.First => GradientDarkens | GradientChangesFloorAndBackdrop,
        GradientBlend.Last => GradientChangesSprites | GradientChangesFloorAndBackdrop,
        _ => throw new InvalidOperationException($"Undefined gradient blend {blend}."),
    };
    static FadeLevelColour ShaderLevels(RgbColor colour)
        => colour.FadeLevels;

    /// <summary>
    /// Packs three 5-bit fade levels into 15 bits, red lowest. Levels 31, 0 and 16 give 31 + 16 ×
    /// 1024 = 16415.
    /// </summary>
    static uint PackedShaderLevels(RgbColor colour)
    {
        FadeLevelColour levels = ShaderLevels(colour);
        return (uint)(levels.Red | (levels.Green << 5) | (levels.Blue << 10));
    }
    unsafe void DispatchGradient(ScreenGradient gradient)
    {
        uint[] data = ClearUploadConstants();
        data[9] = (uint)gradient.Stops.Length;
        data[25] = (uint)gradient.Top;
        data[26] = (uint)gradient.Bottom;
        for (int index = 0; index < gradient.Stops.Length; index++)
        {
            var stop = gradient.Stops[index];
            int word = 32 + index * 4;
            FadeLevelColour levels = ShaderLevels(stop.Colour);
            data[word] = (uint)levels.Red;
            data[word + 1] = (uint)levels.Green;
            data[word + 2] = (uint)levels.Blue;
            data[word + 3] = GradientBlendWord(stop.Blend) | (uint)(stop.Line << 8);
        }

        unsafe { fixed (uint* bytes = data) UploadBuffer(constants, (nint)bytes, data.Length * sizeof(uint)); }

        owner.Context.CSSetShader(screenGradientShader);
        owner.Context.Dispatch(BlendsBackdrop, 28u, 1);
        owner.Context.CSSetShader(tileShader);
    }
    /// <summary>
    /// Adds up the upload bytes, calls and CPU time of this renderer and its inset child. Ticks
    /// become milliseconds as ticks × 1000 / Stopwatch.Frequency, so 24,000 ticks at 10 MHz is 2.4
    /// ms.
    /// </summary>
    public SuperMetroid.Rendering.Direct3D11.Telemetry.RenderUploadStatistics UploadStatistics
    {
        get
        {
            owner.VerifyOwner();
            var child = childRenderer?.UploadStatistics ?? default;
            return new(uploadBytes + child.Bytes, uploadCalls + child.Calls,
                uploadTicks * 1000d / Stopwatch.Frequency + child.CpuMilliseconds);
        }
    }

    /// <summary>
    /// Running totals since construction; nothing here resets them. The child renderer is created
    /// on the first non-empty inset and owned through Own.
    /// </summary>
    long uploadBytes, uploadCalls, uploadTicks;
    D3D11FrameRenderer? childRenderer;
    /// <summary>
    /// UpdateSubresource with no box writes the whole buffer from source, so source must cover the
    /// buffer's full size. The byte count is only added to the totals and does not limit the copy.
    /// Only the CPU time of the call is timed.
    /// </summary>
    private void UploadBuffer(ID3D11Buffer buffer, nint source, int bytes)
    {
        long start = Stopwatch.GetTimestamp();
        owner.Context.UpdateSubresource(buffer, 0, null, source, 0, 0);
        uploadTicks += Stopwatch.GetTimestamp() - start;
        uploadBytes += bytes;
        uploadCalls++;
    }

    // An empty inset is skipped.
    private void DrawWindow(DisplayPacket packet, InsetSceneLayer window)
    {
        if (window.Left == window.Right || window.Top == window.Bottom)
            return;

        // A second renderer on the same device, with its own buffers and output, composes the inset.
        childRenderer ??= Own(new D3D11FrameRenderer(owner));
        // The inset packet keeps the frame number. The child composes the inset's whole scene into
        // its own full-size output through DrawLayers.
        var inset = new DisplayPacket(packet.FrameNumber, window.Scene);
        childRenderer.DrawLayers(inset, window.Scene);
        // The child bound its own resources on the shared context. They are unbound before the
        // copy, and this renderer's bindings are restored after it.
        owner.Context.CSSetUnorderedAccessView(0, null);
        UnbindSpriteLayers();
        // The source box and the destination point match, so only the inset rectangle of the
        // child's output lands, at the same position, in this output.
        owner.Context.CopySubresourceRegion(output, 0,
            (uint)window.Left, (uint)window.Top, 0,
            childRenderer.output, 0,
            new Box(window.Left, window.Top, 0, window.Right, window.Bottom, 1));
        owner.Context.CSSetShader(tileShader);
        owner.Context.CSSetConstantBuffer(0, constants);
        owner.Context.CSSetShaderResource(0, sceneColours.View);
        owner.Context.CSSetShaderResource(1, spriteDraws.View);
        owner.Context.CSSetShaderResource(3, roomLevels.View);
        owner.Context.CSSetShaderResource(4, images.View);
        owner.Context.CSSetShaderResource(5, floorImage.View);
        owner.Context.CSSetUnorderedAccessView(0, view);
        BindSpriteLayers();
    }
}
