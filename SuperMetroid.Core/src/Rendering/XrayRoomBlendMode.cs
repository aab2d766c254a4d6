using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// How an X-ray blend changes a room: whether it reveals the blocks, whether it keeps the room's
/// own backgrounds, whether it keeps the room's darkness, and whether it washes tiles toward grey.
/// </summary>
public sealed partial record XrayRoomBlendMode
{
    /// <summary>
    /// The private constructor and private init setters limit the modes to the three static
    /// instances above, so no other flag combination can be built from outside. Any flag an
    /// instance leaves unset stays false. Because the type is a record, equality compares all four
    /// flags; two instances with the same flags would compare equal.
    /// </summary>
    private XrayRoomBlendMode()
    {
    }

    /// <summary>
    /// The default mode: the blend that reveals a room's blocks and washes its backgrounds grey.
    /// </summary>
    public static XrayRoomBlendMode RevealBlocks { get; } = new()
    {
        RevealsBlocks = true,
        WashesGrey = true,
    };

    /// <summary>
    /// An X-ray that keeps a room's backgrounds: the blend that reveals no blocks and washes
    /// nothing.
    /// </summary>
    public static XrayRoomBlendMode PreserveBackgrounds { get; } = new()
    {
        KeepsBackgrounds = true,
    };

    /// <summary>
    /// An X-ray that keeps a dark room's darkness: the blend that reveals no blocks and washes
    /// its tiles toward grey, used while Fireflea darkness is in effect.
    /// </summary>
    public static XrayRoomBlendMode Fireflea { get; } = new()
    {
        KeepsDarkness = true,
        WashesGrey = true,
    };

    /// <summary>
    /// Whether an X-ray blend that uses this mode reveals the blocks. True for every mode but
    /// <see cref="PreserveBackgrounds"/> and <see cref="Fireflea"/>.
    /// </summary>
    public bool RevealsBlocks { get; private init; }

    /// <summary>
    /// Whether an X-ray blend that uses this mode keeps the room's own backgrounds. True only for
    /// the <see cref="PreserveBackgrounds"/> mode.
    /// </summary>
    public bool KeepsBackgrounds { get; private init; }

    /// <summary>
    /// Whether an X-ray blend that uses this mode keeps the room's darkness. True only for the
    /// <see cref="Fireflea"/> mode.
    /// </summary>
    public bool KeepsDarkness { get; private init; }

    /// <summary>
    /// Whether an X-ray blend that uses this mode washes a tile toward grey, rather than keeping
    /// its source colour as-is.
    /// </summary>
    public bool WashesGrey { get; private init; }
}
