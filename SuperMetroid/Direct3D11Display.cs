/*
 * Opens a Win32 window sized for the game frame and ties a Direct3D11 device and frame renderer to
 * it. Show and ReadButtons are called each frame, and both first drain the thread's message queue,
 * which is how the window procedure gets to run. Closing the window only sets a static flag; after
 * that, Show draws nothing and ReadButtons returns null. When rendering or presenting throws and
 * the recovery policy agrees, the device and renderer are replaced in place and the loss is
 * written to standard error. Dispose releases the renderer, the device and the window in that
 * order.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Rendering.Direct3D11.Device;
using SuperMetroid.Rendering.Direct3D11.Frames;

namespace SuperMetroid;

/// <summary>
/// The display where Direct3D11 exists: a window whose client area Rendering.Direct3D11's renderer presents
/// each display packet to, and whose keys, held while it has the focus, are the controller (the same
/// keys as <see cref="ConsoleKeyboard"/>). A removed or reset device is recreated as Rendering.Direct3D11's
/// recovery policy allows, and what was lost is reported.
/// </summary>
[SupportedOSPlatform("windows")]
internal sealed unsafe partial class Direct3D11Display : IDisposable
{
    private const string ClassName = "SuperMetroid";
    private const uint CloseMessage = 0x0010;
    private const uint RemoveMessage = 1;
    private const uint OverlappedWindow = 0x00CF0000;
    private const uint Visible = 0x10000000;
    private const int DefaultPosition = unchecked((int)0x80000000);
    private const int EscapeKey = 0x1B;

    /// <summary>
    /// Virtual-key codes paired with the buttons they press; letter keys are written as their
    /// uppercase character, which equals their key code.
    /// </summary>
    private static readonly (int Key, ControllerButton Button)[] Keys =
    [
        (0x26, ControllerButton.Up), (0x28, ControllerButton.Down), (0x25, ControllerButton.Left), (0x27, ControllerButton.Right),
        ('X', ControllerButton.A), ('Z', ControllerButton.B), ('S', ControllerButton.X), ('A', ControllerButton.Y),
        ('Q', ControllerButton.L), ('W', ControllerButton.R), (0x0D, ControllerButton.Start), (0x09, ControllerButton.Select),
    ];

    /// <summary>Set by the window procedure when the player closes the window.</summary>
    private static bool closed;

    private readonly nint window;
    private readonly D3D11DeviceRecovery recovery = new();
    private D3D11RenderDevice device;
    private D3D11FrameRenderer renderer;
    /// <summary>
    /// Counts every Show that reached the draw, including frames whose device was lost; it
    /// identifies the frame in a loss report.
    /// </summary>
    private long submissions;

    internal Direct3D11Display(string title)
    {
        // A null name gives the running executable's module handle, which both the class
        // registration and the window need.
        nint instance = GetModuleHandleW(null);
        // The class name is pinned only while RegisterClassExW reads it, and Size must hold the
        // structure's byte size for the call to accept it.
        fixed (char* className = ClassName)
        {
            var windowClass = new WindowClass
            {
                Size = (uint)sizeof(WindowClass), Procedure = &WindowProcedure, Instance = instance,
                Cursor = LoadCursorW(0, 32512), ClassName = className,
            };
            RegisterClassExW(&windowClass);
        }
        // The client area shows the game frame (the 256x224 screen widened to a 4:3 picture of
        // 299x224, as the renderer's viewport scales it) four times over.
        var frame = new Rectangle { Right = 4 * 299, Bottom = 4 * 224 };
        // AdjustWindowRect grows the 1196 by 896 client rectangle into the outer window size for
        // this style, making Left and Top negative, so width and height are taken as differences.
        AdjustWindowRect(ref frame, OverlappedWindow, false);
        window = CreateWindowExW(0, ClassName, title, OverlappedWindow | Visible, DefaultPosition, DefaultPosition,
            frame.Right - frame.Left, frame.Bottom - frame.Top, 0, 0, instance, 0);
        // CreateWindowExW is imported with SetLastError, so the error number reported here is the
        // one that call left.
        if (window == 0)
            throw new InvalidOperationException($"The game's window could not be made (error {Marshal.GetLastPInvokeError()}).");
        device = new D3D11RenderDevice(window);
        renderer = new D3D11FrameRenderer(device);
    }

    /// <summary>Draws one frame's packet and presents it in the window.</summary>
    internal void Show(CapturedFrontendFrame frame)
    {
        // Draining messages first lets a close request made since the last frame stop this frame
        // before anything is drawn.
        Pump();
        if (closed)
            return;
        // The client size is read every frame, so a resized window is presented at its new size.
        GetClientRect(window, out Rectangle client);
        var size = new Extent16<DisplayPixels>(client.Right, client.Bottom);
        submissions++;
        try
        {
            renderer.Render(frame.Snapshot);
            // An empty client area, as when the window is minimised, still renders the frame but
            // skips presenting it.
            if (client.Right > 0 && client.Bottom > 0)
                device.Present(renderer, size);
            recovery.Submitted();
        }
        catch (Exception error) when (recovery.Recreates(error, started: true))
        {
            // The frame is lost with the device; the next frame draws on the new one.
            D3D11DeviceLossDiagnostic loss = D3D11DeviceRecovery.Loss(error, device.RemovalReason, device.Adapter, device.Kind,
                size, new RenderFrameIdentity(submissions, recovery.Recoveries + 1));
            // The report's frame identity pairs the submission count with the number this recovery
            // will have, one past the recoveries made so far.
            Console.Error.WriteLine($"Direct3D11 device lost, recreating it: {loss}");
            // The new device keeps the lost one's kind; the renderer is disposed before the device
            // it was built on.
            D3D11DeviceKind kind = device.Kind;
            renderer.Dispose();
            device.Dispose();
            device = new D3D11RenderDevice(window, kind);
            renderer = new D3D11FrameRenderer(device);
            recovery.Recovered();
        }
    }

    /// <summary>This frame's buttons, or null once the window is closed or Escape pressed.</summary>
    internal ControllerButton? ReadButtons()
    {
        Pump();
        if (closed)
            return null;
        // GetAsyncKeyState reads the keyboard whichever window has focus, so keys are ignored
        // unless this window is in front, and Escape likewise quits only then.
        if (GetForegroundWindow() != window)
            return ControllerButton.None;
        if (Held(EscapeKey))
            return null;
        var buttons = ControllerButton.None;
        foreach ((int key, ControllerButton button) in Keys)
        {
            if (Held(key))
                buttons |= button;
        }
        return buttons;
    }

    public void Dispose()
    {
        // The renderer goes before the device it was made from, and the window goes last because
        // the device was bound to it.
        renderer.Dispose();
        device.Dispose();
        DestroyWindow(window);
    }

    /// <summary>
    /// The high bit of GetAsyncKeyState's result is set while the key is down.
    /// </summary>
    private static bool Held(int key) => (GetAsyncKeyState(key) & 0x8000) != 0;

    private static void Pump()
    {
        // With no window filter and the remove flag, every message for this thread is taken off
        // the queue until none remain, so the loop never waits.
        while (PeekMessageW(out Message message, 0, 0, 0, RemoveMessage))
        {
            TranslateMessage(in message);
            DispatchMessageW(in message);
        }
    }

    /// <summary>
    /// UnmanagedCallersOnly requires a static method, so the close request is recorded in the
    /// static closed field, not on an instance.
    /// </summary>
    [UnmanagedCallersOnly]
    private static nint WindowProcedure(nint window, uint message, nint wParam, nint lParam)
    {
        if (message != CloseMessage)
            return DefWindowProcW(window, message, wParam, lParam);
        // Returning 0 without calling DefWindowProcW keeps the window alive; it is destroyed only
        // in Dispose.
        closed = true;
        return 0;
    }

    /// <summary>
    /// Laid out field for field as the Win32 WNDCLASSEXW structure, because RegisterClassExW reads
    /// it by position; reordering fields breaks registration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WindowClass
    {
        public uint Size;
        public uint Style;
        public delegate* unmanaged<nint, uint, nint, nint, nint> Procedure;
        public int ClassExtra;
        public int WindowExtra;
        public nint Instance;
        public nint Icon;
        public nint Cursor;
        public nint Background;
        public char* MenuName;
        public char* ClassName;
        public nint SmallIcon;
    }

    /// <summary>
    /// Laid out as the Win32 MSG structure that PeekMessageW fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct Message
    {
        public nint Window;
        public uint Id;
        public nint WParam;
        public nint LParam;
        public uint Time;
        public int X;
        public int Y;
        public uint Private;
    }

    /// <summary>
    /// Laid out as the Win32 RECT structure used by AdjustWindowRect and GetClientRect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct Rectangle
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    [LibraryImport("kernel32.dll", StringMarshalling = StringMarshalling.Utf16)]
    private static partial nint GetModuleHandleW(string? name);

    [LibraryImport("user32.dll")]
    private static partial ushort RegisterClassExW(WindowClass* windowClass);

    [LibraryImport("user32.dll", SetLastError = true, StringMarshalling = StringMarshalling.Utf16)]
    private static partial nint CreateWindowExW(uint extendedStyle, string className, string title, uint style,
        int x, int y, int width, int height, nint parent, nint menu, nint instance, nint parameter);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool AdjustWindowRect(ref Rectangle rectangle, uint style, [MarshalAs(UnmanagedType.Bool)] bool menu);

    [LibraryImport("user32.dll")]
    private static partial nint LoadCursorW(nint instance, nint name);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool PeekMessageW(out Message message, nint window, uint first, uint last, uint remove);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool TranslateMessage(in Message message);

    [LibraryImport("user32.dll")]
    private static partial nint DispatchMessageW(in Message message);

    [LibraryImport("user32.dll")]
    private static partial nint DefWindowProcW(nint window, uint message, nint wParam, nint lParam);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool GetClientRect(nint window, out Rectangle rectangle);

    [LibraryImport("user32.dll")]
    private static partial nint GetForegroundWindow();

    [LibraryImport("user32.dll")]
    private static partial short GetAsyncKeyState(int key);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool DestroyWindow(nint window);
}
