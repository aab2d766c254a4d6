using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Earthquakes;

/// <summary>
///   The full prescription a scripted earthquake shake's single command word
///   decodes to, per the ZEBETITE_1/2 command-stream contract:
///   <list type="bullet">
///     <item>Room blocks (KAR1a:C22D E275) always receive the displacement.</item>
///     <item>Common-scenery entities (KAR1a:C22D E271) receive it only for the
///       full-spectrum reach — one-eighth-pixel precision reduces each
///       to its integer-pixel portion before applying the sign, so a
///       sub-pixel source displacement vanishes entirely, not leaves 1px.
///       Spectrums 2–6 store no scenery shake at all.</item>
///     <item>Enemies (KAR1a:C22D E265) receive it only for spectrums 1–2 —
///       full-precision whole-pixel displacement, same sign as the room
///       blocks.</item>
///   </list>
///   The stored command word never names which bank the shake belongs to; the
///   host assigns it to both scripted-shake triggers (KAR1a:AB04) as arriving at
///   bank 26.
/// </summary>
public readonly partial record struct EarthquakeShake(
    EarthquakeStrength Strength,
    EarthquakeDirection Direction,
    EarthquakeReach Reach)
{
    /// <summary>Whether enemies feel the shake — true for the spectrum-1–2 reaches, false for room-block and scenery reaches whose enemy sweeps no-op.</summary>
    public bool ShakesEnemies => EarthquakeShakeDefinitions.EnemyReaches.Contains(Reach);

    /// <summary>The prescription's full shape: each layer's per-axis signed pixels.</summary>
    internal RoomShakeDefinition Displacement
    {
        get
        {
            // One magnitude per strength serves both axes, so a shake never moves farther on one
            // axis than the other.
            int magnitude = EarthquakeShakeDefinitions.Pixels[Strength];
            // Each axis takes the magnitude only when the direction belongs to that axis's set; a
            // direction in both sets moves equally on both, and one in neither yields a zero
            // offset.
            Offset16<RoomPixels> center = new(
                EarthquakeShakeDefinitions.HorizontalDirections.Contains(Direction) ? magnitude : 0,
                EarthquakeShakeDefinitions.VerticalDirections.Contains(Direction) ? magnitude : 0);
            // Every layer gets either the same center offset or zero. Enemies go through
            // ShakesEnemies so the displacement and that flag always agree.
            return new RoomShakeDefinition(
                Foreground: EarthquakeShakeDefinitions.RoomBlockReaches.Contains(Reach)
                    ? center
                    : Offset16<RoomPixels>.Zero,
                Background: EarthquakeShakeDefinitions.SceneryReaches.Contains(Reach)
                    ? new Offset16<BackgroundPixels>(center.X, center.Y)
                    : Offset16<BackgroundPixels>.Zero,
                Projectile: ShakesEnemies ? center : Offset16<RoomPixels>.Zero);
        }
    }
}
