namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Ridley's tail: the small nub by his pelvis, the jointed shaft, and the tip, whose serration his damage comes
/// from. The nub and the tip are single angled links; the links between them are the jointed shaft, so one snake
/// move carries its speed all the way along. They are all described from the same side as the body's.
/// </summary>
public sealed partial class RidleyTailState : IStateGraphNode
{
    /// <summary>
    /// The chain is built in order (base, then shaft links in definition order, then tip) because
    /// each link is given the one before it.
    /// </summary>
    internal RidleyTailState(int damage)
    {
        Damage = damage;
        RidleyDrawnTailLinkDefinition baseDefinition = RidleyTailDefinitions.BaseLink;
        // The base is the chain's root and the only link with no previous link.
        Base = new RidleyTailLink(baseDefinition.Link, previous: null);
        List<RidleyTailLink> shaftLinks = [];
        // Only the base and shaft links get pictures here; the tip is never added to this list.
        List<RidleyTailLinkPicture> linkPictures = [new(Base, baseDefinition.Frame)];
        // After the loop this holds the last shaft link, so the tip hangs from it. If the
        // definitions list no shaft links, the tip attaches straight to the base and InnerJoint
        // has no link to return.
        RidleyTailLink previous = Base;
        foreach (RidleyDrawnTailLinkDefinition shaftDefinition in RidleyTailDefinitions.ShaftLinks)
        {
            previous = new RidleyTailLink(shaftDefinition.Link, previous);
            shaftLinks.Add(previous);
            linkPictures.Add(new(previous, shaftDefinition.Frame));
        }
        Shaft = shaftLinks;
        Tip = new RidleyTailLink(RidleyTailDefinitions.TipLink, previous);
        LinkPictures = linkPictures;
        // Index 0 is always the base and the last index is always the tip, so the count is the
        // shaft count plus two: five shaft links give seven.
        Links = [Base, .. Shaft, Tip];
    }

    internal IReadOnlyList<RidleyTailLinkPicture> LinkPictures { get; }

    /// <summary>The nub visible by his pelvis.</summary>
    public RidleyTailLink Base { get; }

    /// <summary>The jointed shaft, from base to tip.</summary>
    public IReadOnlyList<RidleyTailLink> Shaft { get; }

    /// <summary>The serrated tip, the tail's last link and the only part that hurts Samus.</summary>
    public RidleyTailLink Tip { get; }

    /// <summary>The shaft link nearest the tip, the last joint a swinging move still carries along.</summary>
    public RidleyTailLink InnerJoint => Shaft[^1];

    /// <summary>Every link in its place, the base first and the tip last.</summary>
    public IReadOnlyList<RidleyTailLink> Links { get; }

    /// <summary>What the current action swings the shaft toward, one way or the other.</summary>
    public RidleyTailAction Action { get; internal set; } = RidleyTailAction.None;

    /// <summary>How fast the shaft turns this frame, the speed the swing moves follow or their own when they make one.</summary>
    public RidleyTailTurn SwingStep { get; internal set; } = RidleyTailDefinitions.SlowNeutralSwing;

    /// <summary>How far to the bottom of the body the shaft lets his chest fall.</summary>
    internal RidleyTailAngle MinimumClockwiseAngle { get; set; } =
        RidleyTailReach.MinimumClockwise(RidleyFacing.Left);

    /// <summary>How far to the top of the body the shaft lets his head rise.</summary>
    internal RidleyTailAngle MaximumCounterClockwiseAngle { get; set; } =
        RidleyTailReach.MaximumCounterClockwise(RidleyFacing.Left);

    /// <summary>The angle the shaft is trying to reach when whipping clockwise.</summary>
    public RidleyTailAngle? ClockwiseWhipTarget { get; internal set; }

    /// <summary>The same, for whipping the other way.</summary>
    public RidleyTailAngle? CounterClockwiseWhipTarget { get; internal set; }

    /// <summary>The sequence behind his idle whippings.</summary>
    public RidleyTailWhipOrder Whip { get; } = new();

    /// <summary>Whether his idle cycle whips his tail.</summary>
    public bool IdleWhipEnabled { get; internal set; }

    /// <summary>The snake move's current extension speed, or its idle rest speed between moves.</summary>
    public SignedEightEight ExtensionSpeed { get; internal set; } = RidleyTailDefinitions.StandardExtensionSpeed;

    /// <summary>The angle each link drifts toward when the move ends, recomputed from the moving link's turn each frame it moves; both swings share it.</summary>
    public RidleyTailTurn IdealLinkSpacing { get; internal set; } = RidleyTailDefinitions.StandardLinkSpacing;

    /// <summary>How much damage the tip deals.</summary>
    public int Damage { get; }

    /// <summary>The angle one of his whipping moves reaches this way.</summary>
    internal RidleyTailAngle? WhipTarget(RotationDirection direction) => direction == RotationDirection.Clockwise
        ? ClockwiseWhipTarget
        : CounterClockwiseWhipTarget;

    /// <summary>The turning limit at that end of his body.</summary>
    internal RidleyTailAngle SwingLimit(RotationDirection direction) => direction == RotationDirection.Clockwise
        ? MinimumClockwiseAngle
        : MaximumCounterClockwiseAngle;
}
