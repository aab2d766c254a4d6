using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// A decoded library-background program: the background and the instruction sequence
/// decoded for it.
/// </summary>
public sealed partial class LibraryBackgroundProgram : IStateGraphNode {
    public LibraryBackgroundProgram(LibraryBackground background, LibraryBackgroundInstruction[] instructions)
    {
        Background = Ensure.NotNull(background);
        // This wraps the caller's array without copying it, so later writes to that array show
        // through Instructions. A null array throws rather than giving an empty list.
        Instructions = Array.AsReadOnly(instructions);
    }

    public LibraryBackground Background { get; }

    /// <summary>Alias for the decompiled program's background name, for callers that
    /// treat a program and a background as interchangeable (both are named).</summary>
    public string Name => Background.Name;

    public IReadOnlyList<LibraryBackgroundInstruction> Instructions { get; }
}
