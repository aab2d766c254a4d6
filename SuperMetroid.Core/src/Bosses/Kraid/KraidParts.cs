using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// One live Kraid viewing's distinct <see cref="RoomEnemyPlace"/> per part
/// slot — body, arm, the three lints, the foot, and both nails — keyed by
/// <see cref="EnemyCompositeListing.Member"/> over
/// <see cref="KraidPartListingDefinitions.Listing"/>.
/// </summary>
internal sealed partial class KraidParts : IStateGraphNode
{
    internal KraidParts(EnemyPlaces places, RoomEnemyPlace body)
    {
        // Checked first, so a null body throws before any part lookup uses it.
        Body = Ensure.NotNull(body, nameof(body));
        Arm = Member(EnemyDefinitionId.KraidArm);
        TopLint = Member(EnemyDefinitionId.KraidLintTop);
        MiddleLint = Member(EnemyDefinitionId.KraidLintMiddle);
        BottomLint = Member(EnemyDefinitionId.KraidLintBottom);
        Foot = Member(EnemyDefinitionId.KraidFoot);
        FirstNail = Member(EnemyDefinitionId.KraidFirstNail);
        SecondNail = Member(EnemyDefinitionId.KraidSecondNail);

        // Resolves each part's place against the body through the shared roster, always keyed from
        // Kraid. The null check on places runs on every call, so a null places throws at the first
        // part lookup, after the body check.
        RoomEnemyPlace Member(EnemyDefinitionId part) =>
            EnemyCompositeListing.Member(Ensure.NotNull(places, nameof(places)), body, KraidPartListingDefinitions.Listing, EnemyDefinitionId.Kraid, part);
    }

    internal RoomEnemyPlace Body { get; }

    internal RoomEnemyPlace Arm { get; }

    internal RoomEnemyPlace TopLint { get; }

    internal RoomEnemyPlace MiddleLint { get; }

    internal RoomEnemyPlace BottomLint { get; }

    internal RoomEnemyPlace Foot { get; }

    internal RoomEnemyPlace FirstNail { get; }

    internal RoomEnemyPlace SecondNail { get; }

    /// <summary>
    /// Returns the named lint part's place.
    /// </summary>
    internal RoomEnemyPlace Lint(KraidLintPart part) =>
        part switch
        {
            KraidLintPart.Top => TopLint,
            KraidLintPart.Middle => MiddleLint,
            KraidLintPart.Bottom => BottomLint,
            _ => throw new InvalidOperationException($"Undefined {nameof(KraidLintPart)} {part}."),
        };

    /// <summary>
    /// Places the three lint occupants at their configured heights, keyed
    /// to the supplied body position.
    /// </summary>
    internal void PlaceLintsAtBodyHeights(RoomEnemyPlace body)
    {
        // Only lints listed in LintHeights move. Any lint not listed keeps its position.
        foreach ((KraidLintPart lint, int offset) in KraidArenaDefinitions.LintHeights)
        {
            RoomEnemyPlace member = Lint(lint);
            // Only the whole Y changes, and X is kept. For example, a body at whole Y 100 with
            // offset -24 puts the lint at whole Y 76.
            member.Position = member.Position.WithWholeY(body.Position.Y.Whole + offset);
        }
    }

    /// <summary>
    /// The lint places, top, then middle, then bottom.
    /// </summary>
    internal IEnumerable<RoomEnemyPlace> Lints
    {
        get
        {
            yield return TopLint;
            yield return MiddleLint;
            yield return BottomLint;
        }
    }

    /// <summary>
    /// Both nail places — Kraid's two nails.
    /// </summary>
    internal IEnumerable<RoomEnemyPlace> Nails
    {
        get
        {
            yield return FirstNail;
            yield return SecondNail;
        }
    }

    /// <summary>
    /// Each nail place's latest occupant.
    /// </summary>
    internal IEnumerable<RoomEnemyOccupant> LatestNails => LatestIn(Nails);

    /// <summary>
    /// Each lint place's latest occupant.
    /// </summary>
    internal IEnumerable<RoomEnemyOccupant> LatestLints => LatestIn(Lints);

    /// <summary>
    /// Each place's latest occupant, for the places that have one.
    /// </summary>
    private static IEnumerable<RoomEnemyOccupant> LatestIn(IEnumerable<RoomEnemyPlace> places)
    {
        // Deferred, so each place's History is read when enumerated, not when LatestNails or
        // LatestLints is fetched.
        foreach (RoomEnemyPlace place in places)
        {
            // Places with no populated history are skipped, so the result may hold fewer occupants
            // than places, or none.
            if (place.History is PopulatedEnemyPlace history)
            {
                yield return history.LatestOccupant;
            }
        }
    }

    /// <summary>
    /// Every non-nail place: body, arm, the lints, then the foot.
    /// </summary>
    internal IEnumerable<RoomEnemyPlace> AllButNails
    {
        get
        {
            yield return Body;
            yield return Arm;

            foreach (RoomEnemyPlace lint in Lints)
            {
                yield return lint;
            }

            yield return Foot;
        }
    }

    /// <summary>
    /// Every place: the non-nail places, then the nails.
    /// </summary>
    internal IEnumerable<RoomEnemyPlace> All
    {
        get
        {
            // Together with AllButNails, this yields the places in the same order as the roster
            // listing.
            foreach (RoomEnemyPlace place in AllButNails)
            {
                yield return place;
            }

            foreach (RoomEnemyPlace nail in Nails)
            {
                yield return nail;
            }
        }
    }
}
