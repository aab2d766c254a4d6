/*
 * Packs a frame's colours into one structured buffer of 32-bit words that shaders read through
 * View: word 0 is the backdrop, then one offset word per slot, then each slot's key colours back
 * to back. Pack only fills the CPU-side Upload array, which the renderer then copies into Buffer.
 * When Upload is too small, the buffer and view are disposed and replaced together, so callers
 * must read Buffer and View again after each Pack.
 */
using SharpGen.Runtime;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using Vortice.Direct3D11;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal sealed class D3D11SceneColourBuffer : IDisposable
{
    private const int InitialWords = 1024;
    private readonly ID3D11Device device;
    private RgbColor[] keyScratch = [];

    internal D3D11SceneColourBuffer(ID3D11Device device)
    {
        this.device = Ensure.NotNull(device, nameof(device));
        Create(InitialWords);
    }

    internal uint[] Upload { get; private set; }

    internal ID3D11Buffer Buffer { get; private set; }

    internal ID3D11ShaderResourceView View { get; private set; }

    internal void Pack(FramePaint frame, IReadOnlyList<D3D11ColourSlot> slots)
    {
        Ensure.NotNull(frame, nameof(frame));
        // Example: slots with 3 and 5 keys need 1 + 2 + 3 + 5 = 11 words; the offset words then
        // hold 3 and 6, and the keys fill words 3–5 and 6–10.
        var words = 1 + slots.Count;
        var largestKeyTable = 0;
        foreach (var slot in slots)
        {
            var keyCount = slot.Sheet.ColourKeys.Length;
            words += keyCount;
            largestKeyTable = Math.Max(largestKeyTable, keyCount);
        }

        // Grows to at least double the old size, so a slowly rising need recreates the buffer
        // rarely; words past the packed end keep stale values.
        if (words > Upload.Length)
        {
            Dispose();
            Create(Math.Max(words, Upload.Length * 2));
        }

        // One scratch array, sized for the largest table and sliced per slot, serves all slots and
        // later frames.
        if (largestKeyTable > keyScratch.Length)
            keyScratch = new RgbColor[largestKeyTable];

        var upload = Upload.AsSpan();
        upload[0] = Shown(frame.Backdrop.ShownWith(D3D11ColourBlend.Instance));
        var at = 1 + slots.Count;
        for (var slot = 0; slot < slots.Count; slot++)
        {
            upload[1 + slot] = (uint)at;
            var keys = keyScratch.AsSpan(0, slots[slot].Sheet.ColourKeys.Length);
            Shading(frame, slots[slot]).KeyColours(slots[slot].Sheet, keys, D3D11ColourBlend.Instance);
            for (var key = 0; key < keys.Length; key++)
                upload[at + key] = Shown(keys[key]);
            at += keys.Length;
        }
    }

    /// <summary>
    /// A slot's own shading wins; otherwise the frame's gameplay shading is taken for the slot's
    /// gameplay group, and a missing gameplay shading or group throws.
    /// </summary>
    private static PictureShading Shading(FramePaint frame, D3D11ColourSlot slot) =>
        slot.Shading ?? (frame.Gameplay ??
            throw new InvalidOperationException(
                $"Picture {slot.Sheet.Name} is coloured as gameplay's {D3D11ColourSlot.GameplayGroupOf(slot.Colouring) ?? throw new InvalidOperationException($"Picture {slot.Sheet.Name} names no shading and belongs to no gameplay picture group.")} in a frame with no gameplay shading."))
        .Of(D3D11ColourSlot.GameplayGroupOf(slot.Colouring) ??
            throw new InvalidOperationException(
                $"Picture {slot.Sheet.Name} names no shading and belongs to no gameplay picture group."));

    private static uint Shown(RgbColor colour)
    {
        var pixel = colour.ToRgbaPixel();
        // Red in the low byte, then green and blue, with alpha forced to 0xFF.
        return pixel.R | (uint)pixel.G << 8 | (uint)pixel.B << 16 | 0xFF00_0000;
    }

    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(Buffer), nameof(View), nameof(Upload))]
    private void Create(int words)
    {
        var description = new BufferDescription(
            checked((uint)(words * sizeof(uint))),
            BindFlags.ShaderResource,
            // The renderer fills it with UpdateSubresource, which takes only default-usage resources.
            ResourceUsage.Default,
            CpuAccessFlags.None,
            ResourceOptionFlags.BufferStructured,
            sizeof(uint));
        Buffer = device.CreateBuffer(description);
        View = device.CreateShaderResourceView(Buffer);
        Upload = new uint[words];
    }

    public void Dispose()
    {
        View.Dispose();
        Buffer.Dispose();
    }
}
