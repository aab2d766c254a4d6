using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using static SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The reward jump at the end of the credits. The body rises under gravity. Once it is above
/// the screen, it switches to the falling colouring and tape, and it falls back until it
/// lands at the landing row. A suited reward also spawns a head. The body's cues place the
/// head, and the head flies on its own until it leaves the screen.
/// </summary>
internal sealed partial class EndingRewardJump : IStateGraphNode
{
    internal const EndingRewardAnimation FallingAnimation = EndingRewardAnimation.Falling;
    internal const EndingRewardAnimation LandingAnimation = EndingRewardAnimation.Landing;
    internal const EndingSpriteColouring FallingColouring = FallingSamus;
    internal const EndingSpriteColouring ShootingColouring = ShootingSamus;
    internal const EndingRewardJumpCue ShootCue = EndingRewardJumpCue.Shoot;

    private readonly CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardJumpCue> body;
    private readonly CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardJumpCue>? head;
    private EndingRewardJumpMotion headMotion;
    private EndingRewardJumpMotion bodyMotion;
    // The reactions to the body's cues. A suited jump's body also places the head.
    private readonly Func<EndingRewardJumpCue, bool> bodyCues;

    public EndingRewardJump(EndingReward reward)
    {
        var suitedHead = EndingRewardDefinitions.Rewards[reward].JumpHead;
        if (suitedHead is not null)
        {
            var spawned = Spawn(suitedHead.Actor);
            head = spawned;
            bodyCues = cue => HandleSuitedBodyCue(cue, suitedHead, place => spawned.ScreenPlace = place);
        }
        else
        {
            // Without a suited head, a PrepareHead or LaunchHead cue from the body throws.
            // StartHeadFlight only sets headMotion, because there is no head to move.
            bodyCues = HandleCue;
        }
        body = Spawn(EndingRewardCast.JumpBody(reward));
    }

    /// <summary>
    /// The accumulated fall the most recent motion step left; the next step adds one
    /// gravity to it before moving again.
    /// </summary>
    internal SignedSixteenSixteen Velocity { get; set; }

    /// <summary>
    /// True once the body has begun to fall or has landed.
    /// </summary>
    internal bool FellBack => bodyMotion is EndingRewardJumpMotion.Falling or EndingRewardJumpMotion.Landed;

    /// <summary>
    /// The body's screen row.
    /// </summary>
    internal int BodyY => body.ScreenPlace.Y;

    /// <summary>
    /// Moves the flying actors and steps their tapes. A head that leaves the screen is
    /// deleted. A body that leaves the screen starts to fall, and a falling body that reaches
    /// the landing row lands. Returns true when a cue made the body shoot.
    /// </summary>
    public bool Step()
    {
        var shoots = false;
        if (head is { IsActive: true })
        {
            if (headMotion == EndingRewardJumpMotion.Rising)
            {
                // Head and body share Velocity, and each move adds gravity first. While both rise,
                // gravity is added twice per frame: from velocity v with gravity g, the head moves
                // v+g and the body moves v+2g.
                head.Position = Accelerated(head.Position);
                // A head above row -80 is deleted and never falls back. A deleted head is no
                // longer moved or stepped.
                if (head.ScreenPlace.Y < -80) head.Delete();
            }
            // Head cues go through HandleCue, not the suited reading. A head's Shoot recolours the
            // body, and a head's PrepareHead or LaunchHead throws.
            head.Step(cue => { shoots |= HandleCue(cue); });
        }
        if (bodyMotion == EndingRewardJumpMotion.Rising)
        {
            body.Position = Accelerated(body.Position);
            // Velocity is not reset when the body turns, so the fall starts with the speed it
            // built up while rising.
            if (BodyY < -80)
            {
                body.SetColouring(EndingShades.Drawn(FallingSamus));
                body.Start(EndingRewardAnimation.Falling);
                bodyMotion = EndingRewardJumpMotion.Falling;
            }
        }
        else if (bodyMotion == EndingRewardJumpMotion.Falling)
        {
            body.Position = Accelerated(body.Position);
            // A step can overshoot the landing row, so the body is snapped back onto it. A landed
            // body no longer moves.
            if (BodyY >= EndingRewardJumpDefinitions.LandingY)
            {
                body.ScreenPlace = body.ScreenPlace.WithY(EndingRewardJumpDefinitions.LandingY);
                body.Start(EndingRewardAnimation.Landing);
                bodyMotion = EndingRewardJumpMotion.Landed;
            }
        }
        // A tape started above is stepped in this same call.
        body.Step(cue => { shoots |= bodyCues(cue); });
        // True if a Shoot cue came from either actor.
        return shoots;
    }

    public void Draw(ScreenSprites destination,
        IIntroCinematicSpritePresentation jumpingArt, IIntroCinematicSpritePresentation fallingArt)
    {
        Ensure.NotNull(destination, nameof(destination));
        if (head is not null) CinematicPoseActors.Draw(head, destination, jumpingArt);
        // A landed body still uses the falling art.
        CinematicPoseActors.Draw(body, destination, FellBack ? fallingArt : jumpingArt);
    }

    /// <summary>
    /// The per-frame position step the jump sets up: the fall's acceleration is added, then
    /// the Y write.
    /// </summary>
    private FixedVector<ScreenPixels> Accelerated(FixedVector<ScreenPixels> position)
    {
        Velocity += EndingRewardJumpDefinitions.Gravity;
        return position.WithY(position.Y + Velocity);
    }

    private bool HandleCue(EndingRewardJumpCue cue) => CueReactions[cue]();

    /// <summary>
    /// Built on first use and reused for every later cue.
    /// </summary>
    private IdentityTable<EndingRewardJumpCue, Func<bool>> CueReactions => field ??= new(
        new Dictionary<EndingRewardJumpCue, Func<bool>>
        {
            [EndingRewardJumpCue.Launch] = () =>
            {
                // Launch only sets the speed and overwrites what either actor has built up. Rising
                // starts only on StartBodyFlight or StartHeadFlight.
                Velocity = EndingRewardJumpDefinitions.LaunchVelocity;
                return false;
            },
            [EndingRewardJumpCue.PrepareHead] = () => throw new InvalidOperationException(
                $"Only a suited jump's body raises {EndingRewardJumpCue.PrepareHead}."),
            [EndingRewardJumpCue.LaunchHead] = () => throw new InvalidOperationException(
                $"Only a suited jump's body raises {EndingRewardJumpCue.LaunchHead}."),
            [ShootCue] = () =>
            {
                body.SetColouring(EndingShades.Drawn(ShootingSamus));
                return true;
            },
            [EndingRewardJumpCue.StartBodyFlight] = () =>
            {
                bodyMotion = EndingRewardJumpMotion.Rising;
                return false;
            },
            [EndingRewardJumpCue.StartHeadFlight] = () =>
            {
                headMotion = EndingRewardJumpMotion.Rising;
                return false;
            },
        });

    /// <summary>
    /// The suited body's reading: the anchor cues place its head and get no motion, and
    /// every other cue is handled as for a single body.
    /// </summary>
    private bool HandleSuitedBodyCue(EndingRewardJumpCue cue, EndingRewardJumpHead suited,
        Action<Offset16<ScreenPixels>> placeHead)
    {
        if (cue == EndingRewardJumpCue.PrepareHead)
        {
            placeHead(suited.Readied);
            return false;
        }
        if (cue == EndingRewardJumpCue.LaunchHead)
        {
            placeHead(suited.Launched);
            return false;
        }
        return HandleCue(cue);
    }

    private static CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardJumpCue> Spawn(
        EndingRewardActor definition)
    {
        var d = EndingRewardActors.Get(definition);
        return new CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardJumpCue>(
            d.Start.Position,
            EndingShades.Drawn(d.Start.Colouring),
            EndingRewardAnimations.Jump,
            d.Animation);
    }
}
