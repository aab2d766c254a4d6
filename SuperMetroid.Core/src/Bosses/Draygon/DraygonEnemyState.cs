using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// Draygon's enemy-only progress: the phase timings, which band of
/// HP we have sunk into, the leg of the swoop we are on, the grab
/// spiral with its lift and its angles. The body part, its eye, its
/// tail and its arms travel in this one object.
// ordered: writes everything under the graph's restore order
public sealed partial class DraygonEnemyState : IBossBodyShowing
{
    private DraygonHealthBand healthBand;
    /// <summary>
    /// This initial value goes straight into the field and skips the setter's above-zero check.
    /// </summary>
    private SignedEightEight swoopAcceleration =
        DraygonSwoopDefinitions.InitialAcceleration;
    /// <summary>
    /// Every fight starts at the intro's initial delay step.
    /// </summary>
    private DraygonPhaseStep step = DraygonPhaseSteps.IntroInitialDelay();

    /// Reports the body state's placement to anything that
    /// cascades a boss's body. See <see cref="IBossBodyShowing"/>.
    Position16<RoomPixels>? IBossBodyShowing.BodyPlacement => BodyPlacement;

    /// <summary>
    /// Only the Deleted presence hides the body from anything that cascades it.
    /// </summary>
    bool IBossBodyShowing.BodyHidden =>
        Body.Presence.HasAny(EnemyPresence.Deleted);

    /// All of Draygon's palettes. See <see cref="DraygonColours"/>.
    internal DraygonColours Colours { get; } = new();

    /// How the eye is tracking. See <see cref="DraygonEyeState"/>.
    internal DraygonEyeState EyeTracking { get; } = new();

    /// The intro's dancers.
    internal List<DraygonIntroDancer> IntroDancers { get; } = new();

    /// The evirs of Draygon's burial.
    internal List<DraygonBurialEvir> BurialEvirs { get; } = new();

    internal DraygonEnemyState(
        RoomEnemyOccupant body,
        RoomEnemyPlace eye,
        RoomEnemyPlace tail,
        RoomEnemyPlace arms)
    {
        BodyOccupant = Ensure.NotNull(body, "body");
        // Each part starts facing left in its idle segment. The tail starts on its initial fake
        // whip instead.
        BodyPart = new DraygonPart(this, body.Place, DraygonSegment.BodyFacingLeftIdle);
        EyePart = new DraygonPart(this, eye, DraygonSegment.EyeFacingLeftIdle);
        TailPart = new DraygonPart(this, tail, DraygonSegment.TailFacingLeftInitialFakeWhip);
        ArmsPart = new DraygonPart(this, arms, DraygonSegment.ArmsFacingLeftIdle);
        // The band is taken from the body's current health, so a body built with partial health
        // starts in the matching band instead of the first one.
        HealthBand = DraygonHealthBand.Of(body.Place.Health);
        BodyParts = new BossBodyParts(BossBodyOwner.Draygon);
    }

    internal BossBodyParts BodyParts { get; }

    /// Shades the body, the tail and the arms with the sprite colours.
    internal void ShadeSprites()
    {
        // The body, the tail and the arms share this one shading object. The eye is not given it
        // here.
        PictureShading shading = Colours.Sprites;
        Body.Shading = shading;
        Tail.Shading = shading;
        Arms.Shading = shading;
    }

    public RoomEnemyOccupant BodyOccupant { get; }
    public DraygonPart BodyPart { get; }
    public DraygonPart EyePart { get; }
    public DraygonPart TailPart { get; }
    public DraygonPart ArmsPart { get; }

    public RoomEnemyPlace Body => BodyPart.Place;
    public RoomEnemyPlace Eye => EyePart.Place;
    public RoomEnemyPlace Tail => TailPart.Place;
    public RoomEnemyPlace Arms => ArmsPart.Place;

    /// Where the left side's reset holds to.
    public Position16<RoomPixels> LeftSideReset { get; internal set; }

    /// The right side's X to hold to.
    public int RightSideResetX { get; internal set; }



    /// The swoop's acceleration; always above zero.
    public SignedEightEight SwoopAcceleration
    {
        get => swoopAcceleration;
        internal set
        {
            // The negated comparison rejects zero as well as negative values, so a stalled swoop
            // can never be stored through this setter.
            if (!(value > SignedEightEight.Zero))
                throw new ArgumentOutOfRangeException(
                    "value", value,
                    "Draygon's swoop acceleration is above zero.");
            swoopAcceleration = value;
        }
    }



    /// How far the body's picture is shifted from the body's own
    /// position.
    internal Offset16<RoomPixels> BodyPictureShift { get; set; }

    /// Where the whole body is: the body's position plus its
    /// picture's shift.
    public Position16<RoomPixels> BodyPlacement
    {
        // Recomputed on every read rather than stored. For example, a body at (100, 50) with a
        // shift of (4, -8) gives a placement of (104, 42).
        get => Body.Position.Whole + BodyPictureShift;
    }
    public HorizontalDirection Facing { get; internal set; }
    public RotationAngle GoopYOscillationAngle { get; internal set; }
    public DraygonHealthBand HealthBand
    {
        get => healthBand;
        internal set => healthBand = Ensure.NotNull(value, "value");
    }
    public BossCountdown GoopShotsLeft { get; } = new();

    /// The grab spiral's radius, centre and angle.
    public SignedSixteenSixteen SpiralXRadius { get; internal set; }
    public DraygonRegrabSpiralLift SpiralCenter { get; internal set; }
    public RotationAngle SpiralAngle { get; internal set; }

    /// The spiral's angle step.
    public RotationAngle SpiralAngleDelta { get; internal set; }

    /// The tail's pause between whips.
    public BossCountdown TailWhipPause { get; } = new();

    /// The step of the fight this body is on.
    internal DraygonPhaseStep Step
    {
        get => step;
        set => step = Ensure.NotNull(value, "value");
    }
    public HorizontalDirection PassDirection { get; internal set; }
    /// <summary>
    /// The intro starts with a stage lasting 256 updates.
    /// </summary>
    public UpdateCountdown IntroStage { get; internal set; } =
        UpdateCountdown.Lasting(DraygonArenaDefinitions.IntroUpdates);
    public BossCountdown BurialWait { get; } = new();

    /// Counts down the current half of a swoop.
    internal UpdateCountdown SwoopHalf { get; set; } =
        UpdateCountdown.Ended();

    /// The swoop's vertical speed.
    internal SignedSixteenSixteen SwoopVelocity { get; set; }
}
