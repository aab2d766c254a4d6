using Cfg = SuperMetroid.Core.Samus.Abilities.PowerBombExplosionDefinitions;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The frames of a Power Bomb explosion. A white glow grows first, and yellow ovals then
/// play over it. Next come the yellow and white stages of the explosion, and last an
/// afterglow that fades the glow's colour out. A Crystal Flash runs its own shorter
/// explosion and afterglow.
/// </summary>
public sealed partial class PowerBombBlastTimeline : IStateGraphNode
{
    // How wide the glow is before and during the explosion itself.
    internal PowerBombRadius PreExplosionRadius { get; set; }
    public PowerBombRadius ExplosionRadius { get; internal set; }

    // How fast the current radius grows: it slows during the pre-explosion and
    // speeds up during the explosion.
    internal PowerBombRadius RadiusSpeed { get; private set; }

    // The oval radius shown while the ovals play, or null while none is up.
    internal int? RenderedOvalRadius { get; set; }

    /// <summary>
    /// How wide the glow is this frame, in whole pixels. While ovals may be showing,
    /// the oval's own radius is used when there is one; otherwise the rendered radius
    /// of the current stage.
    /// </summary>
    public int ShownRadius => RenderedPhase switch
    {
        PowerBombExplosionPhase.Inactive => 0,
        PowerBombExplosionPhase.Running.PreExplosionWhite => RenderedPreExplosionRadius.WholePixels,
        PowerBombExplosionPhase.Running.PreExplosionYellow
            or PowerBombExplosionPhase.Running.ExplosionWhite
            or PowerBombExplosionPhase.Running.Afterglow => RenderedOvalRadius ?? RenderedExplosionRadius.WholePixels,
        _ => RenderedExplosionRadius.WholePixels
    };

    // The radii as last drawn.
    internal PowerBombRadius RenderedPreExplosionRadius { get; set; }
    internal PowerBombRadius RenderedExplosionRadius { get; set; }

    /// <summary>The colour the glow is drawn in this frame.</summary>
    public RgbColor GlowColor { get; internal set; }

    /// <summary>True while the timeline is running.</summary>
    public bool IsRunning => Phase is PowerBombExplosionPhase.Running;

    // The ovals still to be shown.
    private PowerBombOvalPlay _ovals = PowerBombOvalPlay.Starting(Cfg.YellowOvalRadii);

    public PowerBombExplosionPhase Phase { get; private set; } = new PowerBombExplosionPhase.Inactive();
    internal PowerBombExplosionPhase RenderedPhase { get; set; } = new PowerBombExplosionPhase.Inactive();

    // Fade steps left in the afterglow.
    private readonly UpdateCountdown _afterglowFades = UpdateCountdown.Ended();

    public void Start()
    {
        Clear(new PowerBombExplosionPhase.Running.PendingPreExplosionSetup(), PowerBombRadius.Zero);
        GlowColor = RgbColor.Black;
    }

    /// <summary>
    /// Starts the explosion of a Crystal Flash, which skips the pre-explosion and
    /// begins at the initial radius.
    /// </summary>
    public void BeginCrystalFlash()
    {
        // A Crystal Flash skips setup and starts at the initial radius with zero speed.
        Clear(new PowerBombExplosionPhase.Running.CrystalFlashExplosion(), Cfg.InitialRadius);
        GlowColor = RgbColor.Black;
    }

    /// <summary>Sets the radii to the given one and enters the given phase.</summary>
    private void Clear(PowerBombExplosionPhase phase, PowerBombRadius radius)
    {
        PreExplosionRadius = radius;
        ExplosionRadius = radius;
        RadiusSpeed = PowerBombRadius.Zero;
        RenderedOvalRadius = null;

        Phase = phase;
        // Drawing shows nothing (ShownRadius is 0) until the next StepFrame sets the rendered
        // phase.
        RenderedPhase = new PowerBombExplosionPhase.Inactive();
        RenderedPreExplosionRadius = PowerBombRadius.Zero;
        RenderedExplosionRadius = PowerBombRadius.Zero;
        // Ending the fade count here means a restart during an afterglow doesn't carry leftover
        // fade steps into the new run.
        _afterglowFades.End();
    }

    /// <summary>
    /// Advances one frame. Does nothing when the timeline isn't running.
    /// </summary>
    public void StepFrame(InstalledPowerBombGlowColors colors)
    {
        Ensure.NotNull(colors);

        if (Phase is not PowerBombExplosionPhase.Running running)
        {
            return;
        }

        // Taken before the switch, so what is drawn is the phase this frame stepped, not the phase
        // it moves into. For example, the frame that enters PreExplosionYellow is still drawn as
        // PreExplosionWhite.
        RenderedPhase = Phase;

        switch (running)
        {
            case PowerBombExplosionPhase.Running.PendingPreExplosionSetup:
                // The setup frame only loads the starting radius and speed. Growth begins on the
                // next frame.
                PreExplosionRadius = Cfg.InitialRadius;
                RadiusSpeed = Cfg.InitialPreExplosionSpeed;
                Phase = new PowerBombExplosionPhase.Running.PreExplosionWhite();
                // Nothing is drawn on the setup frame.
                RenderedPhase = new PowerBombExplosionPhase.Inactive();
                break;

            case PowerBombExplosionPhase.Running.PreExplosionWhite:
                StepPreExplosionWhite(colors);
                break;

            case PowerBombExplosionPhase.Running.PreExplosionYellow:
                StepPreExplosionYellow(colors);
                break;

            case PowerBombExplosionPhase.Running.ExplosionYellow:
                StepExplosionYellow(colors);
                break;

            case PowerBombExplosionPhase.Running.ExplosionWhite:
                StepExplosionWhite(colors);
                break;

            case PowerBombExplosionPhase.Running.Afterglow:
                StepAfterglow();
                break;

            case PowerBombExplosionPhase.Running.CrystalFlashExplosion:
                StepCrystalFlashExplosion(colors);
                break;

            // Any running phase not matched above is stepped as the Crystal Flash afterglow.
            default:
                StepCrystalFlashAfterglow();
                break;
        }
    }

    /// <summary>
    /// Stops the timeline and clears its state.
    /// </summary>
    public void Reset()
    {
        Clear(new PowerBombExplosionPhase.Inactive(), PowerBombRadius.Zero);
        GlowColor = RgbColor.Black;
    }

    /// <summary>
    /// Step one: the white glow grows, slowing as it goes, until it reaches its limit;
    /// then the yellow ovals start.
    /// </summary>
    private void StepPreExplosionWhite(InstalledPowerBombGlowColors colors)
    {
        // The radius and its colour are captured before growth, so the frame draws the radius it
        // started with.
        RenderedPreExplosionRadius = PreExplosionRadius;
        SelectGlowColor(colors, PowerBombGlowSequence.PreExplosion, PreExplosionGlowStep(PreExplosionRadius));

        PreExplosionRadius += RadiusSpeed;

        // The test comes after growth, so the frame that reaches the limit leaves the speed
        // unslowed and carries it into the yellow stage.
        if (PreExplosionRadius < Cfg.PreExplosionWhiteLimit)
        {
            RadiusSpeed -= Cfg.PreExplosionSlowing;

            return;
        }

        // Restarted so every run plays the yellow ovals from the first radius.
        _ovals = PowerBombOvalPlay.Starting(Cfg.YellowOvalRadii);
        Phase = new PowerBombExplosionPhase.Running.PreExplosionYellow();
    }

    /// <summary>
    /// Shows the current oval and moves on to the next one; reports whether the one
    /// shown was the last.
    /// </summary>
    private bool ShowNextOval()
    {
        RenderedOvalRadius = _ovals.Radius;

        if (_ovals.AfterShowing is not PowerBombOvalPlay remaining)
        {
            return true;
        }

        _ovals = remaining;

        return false;
    }

    /// <summary>
    /// Grows the radius by the current speed, unless the growth hold keeps it where it is.
    /// </summary>
    private bool TryGrowRadius(PowerBombRadius radius, out PowerBombRadius grown)
    {
        // The hold is judged on the whole pixels the radius would reach. When it holds, the caller
        // leaves the speed unchanged, so growth and slowing pause together.
        if (PowerBombGrowthHold.Holds(radius.WholePixelsGrownBy(RadiusSpeed)))
        {
            grown = radius;
            return false;
        }

        grown = radius + RadiusSpeed;
        return true;
    }

    /// <summary>
    /// Step two: the glow keeps growing while the yellow ovals play. Once the last oval
    /// has shown, the explosion starts from the initial radius.
    /// </summary>
    private void StepPreExplosionYellow(InstalledPowerBombGlowColors colors)
    {
        RenderedPreExplosionRadius = PreExplosionRadius;
        SelectGlowColor(colors, PowerBombGlowSequence.PreExplosion, PreExplosionGlowStep(PreExplosionRadius));

        // The oval is shown every frame, whether or not the growth hold keeps the radius still.
        bool ovalsAreDone = ShowNextOval();

        if (TryGrowRadius(PreExplosionRadius, out var grown))
        {
            PreExplosionRadius = grown;
            RadiusSpeed -= Cfg.PreExplosionSlowing;
        }

        if (!ovalsAreDone)
        {
            return;
        }

        ExplosionRadius = Cfg.InitialRadius;
        // With zero speed, the first explosion frame keeps the initial radius. From then on the
        // speed grows by one acceleration step per frame.
        RadiusSpeed = PowerBombRadius.Zero;
        Phase = new PowerBombExplosionPhase.Running.ExplosionYellow();
    }

    /// <summary>
    /// Step three: the explosion grows, speeding up, until it reaches the yellow limit;
    /// then the white ovals start.
    /// </summary>
    private void StepExplosionYellow(InstalledPowerBombGlowColors colors)
    {
        RenderedExplosionRadius = ExplosionRadius;
        SelectGlowColor(colors, PowerBombGlowSequence.Explosion, ExplosionRadius.GlowColorBand);

        ExplosionRadius += RadiusSpeed;

        // As in the pre-explosion, the frame that reaches the limit does not add acceleration.
        if (ExplosionRadius < Cfg.ExplosionYellowLimit)
        {
            RadiusSpeed += Cfg.ExplosionAcceleration;

            return;
        }

        _ovals = PowerBombOvalPlay.Starting(Cfg.WhiteOvalRadii);
        // Drops the last yellow oval radius so it isn't carried into the white stage.
        RenderedOvalRadius = null;
        Phase = new PowerBombExplosionPhase.Running.ExplosionWhite();
    }

    /// <summary>
    /// Step four: the explosion keeps growing while the white ovals play. Once the last
    /// oval has shown, the afterglow starts.
    /// </summary>
    private void StepExplosionWhite(InstalledPowerBombGlowColors colors)
    {
        RenderedExplosionRadius = ExplosionRadius;
        SelectGlowColor(colors, PowerBombGlowSequence.Explosion, ExplosionRadius.GlowColorBand);

        bool ovalsAreDone = ShowNextOval();

        if (TryGrowRadius(ExplosionRadius, out var grown))
        {
            ExplosionRadius = grown;
            RadiusSpeed += Cfg.ExplosionAcceleration;
        }

        if (!ovalsAreDone)
        {
            return;
        }

        // RenderedOvalRadius is not cleared here, so the afterglow keeps showing the last white
        // oval's radius. Since each step lowers a channel by at most one, a channel at 31 or below
        // reaches 0 within 31 steps.
        _afterglowFades.Restart(31);
        Phase = new PowerBombExplosionPhase.Running.Afterglow();
    }

    /// <summary>
    /// Afterglow frames: each one steps every channel of the glow's colour down one,
    /// until the fade steps run out and the timeline ends.
    /// </summary>
    private void StepAfterglow()
    {
        if (TakeAfterglowFade())
        {
            return;
        }

        Clear(new PowerBombExplosionPhase.Inactive(), PowerBombRadius.Zero);
    }

    /// <summary>
    /// The explosion of a Crystal Flash: it grows, speeding up, until it reaches its
    /// limit; then its afterglow starts, with as many steps as the radius it was drawn at
    /// calls for.
    /// </summary>
    private void StepCrystalFlashExplosion(InstalledPowerBombGlowColors colors)
    {
        RenderedExplosionRadius = ExplosionRadius;
        SelectGlowColor(colors, PowerBombGlowSequence.Explosion, ExplosionRadius.GlowColorBand);

        ExplosionRadius += RadiusSpeed;

        if (ExplosionRadius < Cfg.CrystalFlashRadiusLimit)
        {
            RadiusSpeed += Cfg.ExplosionAcceleration;

            return;
        }

        // The step count comes from the radius drawn this frame, before this frame's growth.
        _afterglowFades.Restart(PowerBombExplosionAfterglow.CrystalFlashAfterglowSteps(RenderedExplosionRadius));
        Phase = new PowerBombExplosionPhase.Running.CrystalFlashAfterglow();
    }

    /// <summary>
    /// The afterglow of a Crystal Flash: the same fade as the plain one, ending with the
    /// glow's colour set to black.
    /// </summary>
    private void StepCrystalFlashAfterglow()
    {
        if (TakeAfterglowFade())
        {
            return;
        }

        Clear(new PowerBombExplosionPhase.Inactive(), PowerBombRadius.Zero);
        GlowColor = RgbColor.Black;
    }

    /// <summary>
    /// Takes one step down every channel of the glow's colour, while fade steps are left.
    /// </summary>
    /// <returns><c>false</c> when no fade steps are left.</returns>
    private bool TakeAfterglowFade()
    {
        // A frame that finds no steps left does no fading and lets its caller end the timeline.
        if (_afterglowFades.IsOver)
        {
            return false;
        }

        _afterglowFades.Count();

        // Each channel floors at 0 and never goes negative. For example, levels (3, 0, 1) become
        // (2, 0, 0).
        GlowColor = GlowColor.FadeLevels.Map((_, channel) => channel == 0 ? 0 : channel - 1).ToColour();

        return true;
    }

    /// <summary>The pre-explosion colour step for a radius: its colour band, wrapped
    /// around the number of pre-explosion colours.</summary>
    private static int PreExplosionGlowStep(PowerBombRadius radius)
    {
        // Wraps the band into the pre-explosion colours. With 4 colours, band 6 gives step 2. The
        // colour count must not be zero, or the modulo throws.
        return radius.GlowColorBand % PowerBombGlowColorFormat.Count(PowerBombGlowSequence.PreExplosion);
    }

    /// <summary>Picks the glow's colour for this frame from the installed colours.</summary>
    private void SelectGlowColor(
        InstalledPowerBombGlowColors colors,
        PowerBombGlowSequence sequence,
        int glowStep) =>
        GlowColor = colors.Resolve(sequence, glowStep);
}
