/*
 * Builds a fixed table of Botwoon routes. Each entry in Paths pairs an entrance, an exit side, a
 * route kind (Open or InsideWall), a message for that route and the ordered steps taken through
 * it. The private step arrays are built first, and Paths then refers to them. Paths holds 16 Open
 * entries, one for each of the four entrances with each of the four exit sides. It also holds 6
 * InsideWall entries, one for each pair of different sides, so no two entries share the same
 * entrance, exit and route kind.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonPathDefinitions
{
    /// <summary>
    /// A sequence reads as segments, each made of a direction, an optional Combo or Speed move and
    /// an In step. This six-step sequence is two full segments: it enters moving Left and finishes
    /// with InD.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenLeftToBottom =
    [
        BotwoonPathStep.Left,
        BotwoonPathStep.ComboR,
        BotwoonPathStep.InL,
        BotwoonPathStep.Right,
        BotwoonPathStep.ComboL,
        BotwoonPathStep.InD
    ];

    /// <summary>
    /// This sequence has five steps because its second segment goes Right and then straight to InU,
    /// with no Combo or Speed move between them.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenLeftToTop = [BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL, BotwoonPathStep.Right, BotwoonPathStep.InU];
    /// <summary>
    /// Every Open route that exits right has this two-step shape: the entry direction followed by
    /// ComboR, with no In step. OpenBottomToRight and OpenTopToRight follow the same pattern.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenLeftToRight = [BotwoonPathStep.Left, BotwoonPathStep.ComboR];
    /// <summary>
    /// This route exits on its own entry side and ends with InL. The Open back-into-itself
    /// sequences for the bottom, top and right entrances also end with InL, not with an In step
    /// named after their own side.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenLeftBackIntoItself = [BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL, BotwoonPathStep.Right, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    /// <summary>
    /// SpeedR appears only as a fifth step. It is used in the bottom-entry routes that leave left
    /// or top, in OpenTopToLeft and in WallBottomTop.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenBottomToLeft = [BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InD, BotwoonPathStep.Right, BotwoonPathStep.SpeedR, BotwoonPathStep.InL];
    private static readonly BotwoonPathStep[] OpenBottomToTop = [BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InD, BotwoonPathStep.Right, BotwoonPathStep.SpeedR, BotwoonPathStep.InU];
    private static readonly BotwoonPathStep[] OpenBottomToRight = [BotwoonPathStep.Down, BotwoonPathStep.ComboR];
    private static readonly BotwoonPathStep[] OpenBottomBackIntoItself = [BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InD, BotwoonPathStep.Right, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    private static readonly BotwoonPathStep[] OpenTopToLeft = [BotwoonPathStep.Up, BotwoonPathStep.ComboR, BotwoonPathStep.InU, BotwoonPathStep.Right, BotwoonPathStep.SpeedR, BotwoonPathStep.InL];
    private static readonly BotwoonPathStep[] OpenTopToBottom = [BotwoonPathStep.Up, BotwoonPathStep.ComboR, BotwoonPathStep.InU, BotwoonPathStep.Right, BotwoonPathStep.ComboL, BotwoonPathStep.InD];
    private static readonly BotwoonPathStep[] OpenTopToRight = [BotwoonPathStep.Up, BotwoonPathStep.ComboR];
    private static readonly BotwoonPathStep[] OpenTopBackIntoItself = [BotwoonPathStep.Up, BotwoonPathStep.ComboR, BotwoonPathStep.InU, BotwoonPathStep.Right, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    /// <summary>
    /// Right-entry Open routes start with Right and ComboL, except OpenRightBackIntoItself, which
    /// uses ComboR. The routes to the bottom and top add one In step, which gives them three steps.
    /// </summary>
    private static readonly BotwoonPathStep[] OpenRightToLeft = [BotwoonPathStep.Right, BotwoonPathStep.ComboL];
    private static readonly BotwoonPathStep[] OpenRightToBottom = [BotwoonPathStep.Right, BotwoonPathStep.ComboL, BotwoonPathStep.InD];
    private static readonly BotwoonPathStep[] OpenRightToTop = [BotwoonPathStep.Right, BotwoonPathStep.ComboL, BotwoonPathStep.InU];
    private static readonly BotwoonPathStep[] OpenRightBackIntoItself = [BotwoonPathStep.Right, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    /// <summary>
    /// Each Wall sequence equals an Open sequence except at index 3, where the entry direction
    /// repeats instead of Right. For example, WallLeftBottom is OpenLeftToBottom with index 3
    /// changed from Right to Left, and every other step is the same.
    /// </summary>
    private static readonly BotwoonPathStep[] WallLeftBottom = [BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL, BotwoonPathStep.Left, BotwoonPathStep.ComboL, BotwoonPathStep.InD];
    /// <summary>
    /// This is OpenLeftToTop with Left instead of Right at index 3, so it keeps the five-step shape
    /// ending in InU.
    /// </summary>
    private static readonly BotwoonPathStep[] WallLeftTop = [BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL, BotwoonPathStep.Left, BotwoonPathStep.InU];
    /// <summary>
    /// This matches OpenLeftBackIntoItself except for index 3, and Paths lists it with a Right
    /// exit.
    /// </summary>
    private static readonly BotwoonPathStep[] WallLeftRight = [BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL, BotwoonPathStep.Left, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    /// <summary>
    /// This is OpenBottomToTop with Down instead of Right at index 3, so it keeps its SpeedR step.
    /// </summary>
    private static readonly BotwoonPathStep[] WallBottomTop = [BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InD, BotwoonPathStep.Down, BotwoonPathStep.SpeedR, BotwoonPathStep.InU];
    /// <summary>
    /// This is OpenBottomBackIntoItself with Down instead of Right at index 3.
    /// </summary>
    private static readonly BotwoonPathStep[] WallBottomRight = [BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InD, BotwoonPathStep.Down, BotwoonPathStep.ComboR, BotwoonPathStep.InL];
    /// <summary>
    /// This is OpenTopBackIntoItself with Up instead of Right at index 3.
    /// </summary>
    private static readonly BotwoonPathStep[] WallTopRight = [BotwoonPathStep.Up, BotwoonPathStep.ComboR, BotwoonPathStep.InU, BotwoonPathStep.Up, BotwoonPathStep.ComboR, BotwoonPathStep.InL];

    /// <summary>
    /// Paths is declared after the step arrays because static field initializers in a file run in
    /// textual order. If it were placed above them, every array it refers to would still be null
    /// when the table is built. InsideWall entries use the entrance that comes first in the order
    /// Left, Bottom, Top, Right. The WallLeftTop and WallBottomTop entries carry identical message
    /// text, so the text alone does not identify an entry.
    /// </summary>
    internal static readonly BotwoonPathDefinition[] Paths =
    [
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Bottom, BotwoonPathRoute.Open, "Nice eye. You're at Botwoon's mouth. Show me some speed! This should be fun.", OpenLeftToBottom),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Top, BotwoonPathRoute.Open, "Now, take the high road to our right. When you are ready I will raise my mouth up to seal the wall.", OpenLeftToTop),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Right, BotwoonPathRoute.Open, "Alternatively, you can exit from our choppers. This should be enough to sever your connection to our mouth.", OpenLeftToRight),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Left, BotwoonPathRoute.Open, "You can always go back the way you came. I respect your decision. You may try the others paths again right away.", OpenLeftBackIntoItself),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Left, BotwoonPathRoute.Open, "That was a rare sight! You rode through the entire digestive system. Maybe you can perform this feat again, except backwards.", OpenBottomToLeft),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Top, BotwoonPathRoute.Open, "You can be the first to speed back through the entire digestive system. It will be easier than you think.", OpenBottomToTop),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Right, BotwoonPathRoute.Open, "Unfortunately, this route is a bit too narrow for me. Did you know you just traveled the length of a Botwoon?", OpenBottomToRight),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Bottom, BotwoonPathRoute.Open, "I respect your decision to go back. You may try again and go another way.", OpenBottomBackIntoItself),
        new(BotwoonEntrances.FromTop, BotwoonExitSides.Left, BotwoonPathRoute.Open, "Sweet! That was a fast trip back through the entire digestive system.", OpenTopToLeft),
        new(BotwoonEntrances.FromTop, BotwoonExitSides.Bottom, BotwoonPathRoute.Open, "Wow! You have really got the technique down now.", OpenTopToBottom),
        new(BotwoonEntrances.FromTop, BotwoonExitSides.Right, BotwoonPathRoute.Open, "Too narrow for me to follow to the right. I respect your decision. You can also crawl back forward.", OpenTopToRight),
        new(BotwoonEntrances.FromTop, BotwoonExitSides.Top, BotwoonPathRoute.Open, "You can take breather at the top of Botwoon's mouth and go again when you are ready.", OpenTopBackIntoItself),
        new(BotwoonEntrances.FromRight, BotwoonExitSides.Left, BotwoonPathRoute.Open, "Would you believe me if I told you that you traveled the length of Botwoon by combo shinning through our storage chamber and out the mouth? It's a little known fact among our predecessors.", OpenRightToLeft),
        new(BotwoonEntrances.FromRight, BotwoonExitSides.Bottom, BotwoonPathRoute.Open, "Yeah. Only one chamber here. Be careful though, you'll end up back in Botwoon's digestive system.", OpenRightToBottom),
        new(BotwoonEntrances.FromRight, BotwoonExitSides.Top, BotwoonPathRoute.Open, "You were close enough to the top to get to the top of Botwoon's mouth. Be quick and come on back, we've a number of routes through here.", OpenRightToTop),
        new(BotwoonEntrances.FromRight, BotwoonExitSides.Right, BotwoonPathRoute.Open, "You can back up if you like. The storage chamber is only big enough for two though. The room behind you will be dark. If you are going to back up, be SUPER quick!", OpenRightBackIntoItself),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Bottom, BotwoonPathRoute.InsideWall, "Hmph! I suppose you found the only way to seal the line and also get to the bottom of Botwoon's mouth. Something tells me you will get back and run into us again though.", WallLeftBottom),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Top, BotwoonPathRoute.InsideWall, "You can take the fast route back up past Botwoon's mouth, thereby sealing the line. Being resourceful is an Artificial's best skill.", WallLeftTop),
        new(BotwoonEntrances.FromLeft, BotwoonExitSides.Right, BotwoonPathRoute.InsideWall, "You can get to the choppers, that will seal the line. Try one of the other routes.", WallLeftRight),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Top, BotwoonPathRoute.InsideWall, "You can take the fast route back up past Botwoon's mouth, thereby sealing the line. Being resourceful is an Artificial's best skill.", WallBottomTop),
        new(BotwoonEntrances.FromBottom, BotwoonExitSides.Right, BotwoonPathRoute.InsideWall, "You can get to the choppers, that will seal the line. Try one of the others. You can seal more than one line.", WallBottomRight),
        new(BotwoonEntrances.FromTop, BotwoonExitSides.Right, BotwoonPathRoute.InsideWall, "You can get to the choppers, that will seal the line. Try one of the others. You can speed back down the way you came to get to the choppers easier.", WallTopRight)
    ];
}
