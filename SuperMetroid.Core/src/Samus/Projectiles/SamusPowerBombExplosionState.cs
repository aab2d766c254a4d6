using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The Power Bomb explosion's cheap model: where the shine sits and how far
/// its timeline has run.
/// What Samus's shot loop needs is the occupant lifetime: a Power Bomb enters
/// only after a live detonation object has left that projectile place, and a
/// new detonation cannot replace a live one while another is still animating.
/// </summary>
public sealed partial class SamusPowerBombExplosionState
{
    public PowerBombBlastTimeline Blast { get; } = new();

    public Position16<RoomPixels> Position { get; private set; }

    /// <summary>
    /// The shine the game shows this frame, expanded and faded from where
    /// it is now; null once nothing is on screen. This is the whole of what
    /// the screen shows of a blast.
    /// </summary>
    public PowerBombBlastOval? ShownOval =>
        PowerBombBlastOval.Of(Position, Blast.ShownRadius, Blast.GlowColor);

    public bool IsArmed { get; private set; }

    public bool IsActive => Blast.IsRunning;

    /// <summary>Marks the explosion as armed.</summary>
    public void Arm()
    {
        IsArmed = true;
    }

    /// <summary>Places the blast at the given position and starts its timeline.</summary>
    public void Spawn(Position16<RoomPixels> position)
    {
        Position = position;
        Blast.Start();
    }

    /// <summary>
    /// Disarms the explosion and runs the crystal flash at the given position.
    /// </summary>
    public void BeginCrystalFlash(Position16<RoomPixels> position)
    {
        // The crystal flash always leaves the explosion disarmed, whatever state it was in, before
        // its timeline starts.
        IsArmed = false;
        Position = position;
        Blast.BeginCrystalFlash();
    }

    /// <summary>Advance one gameplay frame; true when this frame ended the last shine step.</summary>
    public bool StepFrame(InstalledPowerBombGlowColors colors)
    {
        // Sampled before the step so the result is true only on the frame the timeline goes from
        // running to stopped; a blast that was already stopped gives false.
        var stepJustEnded = Blast.IsRunning;
        Blast.StepFrame(colors);
        return stepJustEnded && !Blast.IsRunning;
    }

    /// <summary>Disarms the explosion.</summary>
    public void ReleasePowerBombLock()
    {
        IsArmed = false;
    }

    public void Reset()
    {
        // Clears the armed flag, the position and the timeline together, so a reused state shows
        // no oval and is not active.
        IsArmed = false;
        Position = Position16<RoomPixels>.Zero;
        Blast.Reset();
    }
}
