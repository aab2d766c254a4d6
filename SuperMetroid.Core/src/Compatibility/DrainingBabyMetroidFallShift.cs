using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The Baby Metroid $0F60 behaviour call in $A5:8819 compares Samus's 16-bit vertical speed against
/// the negative fall threshold $FFFC; these vertical speeds are unsigned whole-pixel views.
/// </summary>
internal static partial class DrainingBabyMetroidFallShift
{
    private const int ShiftingSpeed = 0x0004;

    internal static int PixelsRightOfShake(int samusVerticalSpeedWholePixels)
    {
        var speed = Ensure.BetweenInclusive(0, ushort.MaxValue, samusVerticalSpeedWholePixels);
        // Worked values: speeds 0 through 3 shift no pixels, and 4 up to 65535 shift exactly one
        // pixel right.
        return speed >= ShiftingSpeed ? 1 : 0;
    }
}
