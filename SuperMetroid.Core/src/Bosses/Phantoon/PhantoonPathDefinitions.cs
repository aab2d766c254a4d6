using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

// Phantoon's path: how long it is, where along it he appears, the step each heading stands for,
// and the headings themselves.
public static partial class PhantoonPathDefinitions
{
    public const int Length = 534;

    /// <summary>
    /// Places are numbered from zero, so a length of 534 makes 533 the last place.
    /// </summary>
    public const int LastPlace = Length - 1;

    // Where he appears, at the right or at the left, and the height he appears at.
    public const int RightAppearance = 136;

    public const int LeftAppearance = 399;

    public const int AppearanceY = 96;

    /// <summary>
    /// The two appearances share y 96 and sit 160 pixels apart: x 208 on the right, 48 on the left.
    /// </summary>
    public static Position16<RoomPixels> RightAppearancePosition { get; } =
        new(208, AppearanceY);

    public static Position16<RoomPixels> LeftAppearancePosition { get; } =
        new(48, AppearanceY);

    // Each number keypad heading and the one-pixel step it stands for, which [PhantoonPath.Places] reads.
    internal static readonly Dictionary<char, Offset16<RoomPixels>> Steps = new()
    {
        ['1'] = new(-1, 1), ['2'] = new(0, 1), ['3'] = new(1, 1),
        ['4'] = new(-1, 0), ['6'] = new(1, 0),
        ['7'] = new(-1, -1), ['8'] = new(0, -1), ['9'] = new(1, -1),
    };

    // The whole path along, one heading for each place.
    internal const string Directions =
        "868689868688686868868686868688686868686866868686866866866866866668666666666636666266626626" +
        "636362662626626262633332626262262262262226222222224222422124224242421241142424244242442414" +
        "144244244424444144444444448444484484484484748484774848487784848484878484848848488484848848" +
        "487848488484848784848484878484848484748484748448448448444484444444444144442444244244141424" +
        "424244242424241112424242242122422242222222262226226226226262623326362626266262662636366266" +
        "266626666366666666668666686686686686686868686968686868688686868686886868986868986868";
}
