/*
 * Works out the first half-cycle for an Evir body from its bobbing speed, borrowing the answer
 * from another enemy in the listed set through the lender. At the slower speed it halves the
 * direction-change period of the enemy at place 1. At the faster speed it looks at place 2: an
 * empty place gives 0 and an Evir spit gives the fixed half-cycle of 1. Any other speed, or any
 * other enemy at place 2, throws InvalidDataException.
 */
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

public static partial class EvirBorrowedFirstHalfCycle
{
    private const int SlowerLenderPlace = 1;

    private const int FasterLenderPlace = 2;

    private const int SpitColoursHalfCycle = 1;

    private static readonly SignedSixteenSixteen SlowerSpeed = SignedSixteenSixteen.FromPixelFraction(1, 2);

    private static readonly SignedSixteenSixteen FasterSpeed = SignedSixteenSixteen.FromPixelFraction(3, 4);

    public static int Of<TEnemy>(SignedSixteenSixteen bobbingSpeed, IReadOnlyList<TEnemy> listed, IEvirHalfCycleLender<TEnemy> lender)
    {
        Ensure.NotNull(listed, "listed");
        Ensure.NotNull(lender, "lender");
        if (bobbingSpeed == SlowerSpeed)
            return lender.DirectionChangePeriod(ListedAt(listed, SlowerLenderPlace)) / 2;
        if (bobbingSpeed == FasterSpeed)
        {
            TEnemy colourLender = ListedAt(listed, FasterLenderPlace);
            if (lender.IsEmpty(colourLender))
                return 0;
            if (!lender.IsEvirSpit(colourLender))
                throw new InvalidDataException("An Evir body reads the colours of an enemy other than an Evir spit, which no room places where it reads.");
            return SpitColoursHalfCycle;
        }
        throw new InvalidDataException($"An Evir bobbing at {bobbingSpeed.WholePixels} pixels and {bobbingSpeed.Fraction} 65536ths per update takes its first half-cycle from a value no Evir the game places reads.");
    }

    private static TEnemy ListedAt<TEnemy>(IReadOnlyList<TEnemy> listed, int place)
    {
        // A list too short to have the requested place is rejected here, and so is an empty list,
        // where the range becomes 0 to -1.
        var position = Ensure.BetweenInclusive(0, listed.Count - 1, place, "place");
        return listed[position];
    }
}
