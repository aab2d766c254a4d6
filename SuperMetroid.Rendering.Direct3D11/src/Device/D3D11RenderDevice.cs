using SharpGen.Runtime;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Frames;
using SuperMetroid.Rendering.Direct3D11.Presentation;
using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;

namespace SuperMetroid.Rendering.Direct3D11.Device;

/// <summary>
/// The Direct3D11 device a renderer draws with: the device, its immediate context and a flip-model
/// swap chain over the window the program hands in. The immediate context is single-threaded, so
/// only the thread that created the device may use it.
/// </summary>
public sealed class D3D11RenderDevice : IDisposable
{
    /// <summary>The renderer's compute passes write typed unordered-access textures: level 11_0.</summary>
    private static readonly FeatureLevel[] FeatureLevels = [FeatureLevel.Level_11_0];

    private readonly int ownerThread = Environment.CurrentManagedThreadId;
    private ID3D11RenderTargetView? backBuffer;
    private Extent16<DisplayPixels> backBufferSize;
    private bool disposed;

    /// <summary>Creates a hardware or WARP device and a swap chain over <paramref name="window"/>'s client area.</summary>
    public D3D11RenderDevice(nint window, D3D11DeviceKind kind = D3D11DeviceKind.Hardware)
    {
        Kind = kind;
        D3D11.D3D11CreateDevice(IntPtr.Zero, kind == D3D11DeviceKind.Warp ? DriverType.Warp : DriverType.Hardware,
            DeviceCreationFlags.BgraSupport, FeatureLevels, out ID3D11Device device, out ID3D11DeviceContext context).CheckError();
        Device = device;
        Context = context;
        try
        {
            using IDXGIDevice dxgiDevice = device.QueryInterface<IDXGIDevice>();
            using IDXGIAdapter adapter = dxgiDevice.GetAdapter();
            Adapter = adapter.Description.Description;
            using IDXGIFactory2 factory = adapter.GetParent<IDXGIFactory2>();
            // Width and height 0 take the window's client size; ResizeBuffers follows it later.
            SwapChain = factory.CreateSwapChainForHwnd(device, window, new SwapChainDescription1
            {
                Format = Format.B8G8R8A8_UNorm,
                SampleDescription = new SampleDescription(1, 0),
                BufferUsage = Usage.RenderTargetOutput,
                BufferCount = 2,
                Scaling = Scaling.Stretch,
                SwapEffect = SwapEffect.FlipDiscard,
                AlphaMode = AlphaMode.Ignore,
            }, null, null);
        }
        catch
        {
            Context.Dispose();
            Device.Dispose();
            throw;
        }
    }

    internal ID3D11Device Device { get; }

    internal ID3D11DeviceContext Context { get; }

    internal IDXGISwapChain1 SwapChain { get; }

    /// <summary>Whether the device runs on a hardware adapter or on WARP.</summary>
    public D3D11DeviceKind Kind { get; }

    /// <summary>The adapter's description, as DXGI reports it.</summary>
    public string Adapter { get; }

    /// <summary>Why the device was removed: S_OK while it is still in place.</summary>
    internal int RemovalReason => Device.DeviceRemovedReason.Code;

    /// <summary>Throws unless the device is alive and the caller is the thread that created it.</summary>
    internal void VerifyOwner()
    {
        ObjectDisposedException.ThrowIf(disposed, this);
        if (Environment.CurrentManagedThreadId != ownerThread)
            throw new InvalidOperationException("The Direct3D11 device is used from a thread that does not own it.");
    }

    /// <summary>
    /// Shows the frame <paramref name="renderer"/> last rendered, scaled into a client area of
    /// <paramref name="client"/>, and presents it. A removed or reset device throws its failure.
    /// </summary>
    public D3D11PresentationResult Present(D3D11FrameRenderer renderer, Extent16<DisplayPixels> client)
    {
        VerifyOwner();
        if (backBuffer == null || client != backBufferSize)
        {
            // The swap chain's buffers can only be resized once no view of them is left.
            backBuffer?.Dispose();
            backBuffer = null;
            SwapChain.ResizeBuffers(0, client.X, client.Y, Format.Unknown, SwapChainFlags.None).CheckError();
            using ID3D11Texture2D buffer = SwapChain.GetBuffer<ID3D11Texture2D>(0);
            backBuffer = Device.CreateRenderTargetView(buffer);
            backBufferSize = client;
        }

        renderer.DrawDisplay(backBuffer, client);
        Result presented = SwapChain.Present(1, PresentFlags.None);
        presented.CheckError();
        return presented.Code == (int)DxgiPresentationStatus.Occluded
            ? D3D11PresentationResult.Occluded
            : D3D11PresentationResult.Presented;
    }

    public void Dispose()
    {
        if (disposed)
            return;

        disposed = true;
        backBuffer?.Dispose();
        SwapChain.Dispose();
        Context.ClearState();
        Context.Dispose();
        Device.Dispose();
    }
}
