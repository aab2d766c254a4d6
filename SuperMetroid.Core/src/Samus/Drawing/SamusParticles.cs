using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>A per-kind behaviour: whether the kind rides the room's (water) surface,
/// and whether its frame is centred on its spot.</summary>
internal sealed partial record SamusParticleKindDefinition(bool FollowsWaterSurface, bool Centred) : IStateGraphNode;

/// <summary>Each kind's follow-the-surface and centring behaviour, and the steady
/// particles a still spot can show.</summary>
[StateGraph]
internal static partial class SamusParticleKindDefinitions
{
    /// <summary>
    /// Every particle kind needs an entry here, because Definition is looked up for each living
    /// particle on every update.
    /// </summary>
    internal static readonly IdentityTable<SamusParticleKind, SamusParticleKindDefinition> Kinds = new(new Dictionary<SamusParticleKind, SamusParticleKindDefinition>
    {
        [SamusParticleKind.SurfaceSplash] = new(FollowsWaterSurface: false, Centred: true),
        [SamusParticleKind.DivingSplash] = new(FollowsWaterSurface: true, Centred: false),
        [SamusParticleKind.LavaSpray] = new(FollowsWaterSurface: false, Centred: true),
        [SamusParticleKind.Bubbles] = new(FollowsWaterSurface: false, Centred: false),
        [SamusParticleKind.Dust] = new(FollowsWaterSurface: false, Centred: true),
    });

    internal static readonly SamusSteadyParticle SurfaceSplash = new(SamusParticleKind.SurfaceSplash, Offset16<RoomPixels>.Zero);
    internal static readonly SamusSteadyParticle DivingSplash = new(SamusParticleKind.DivingSplash, Offset16<RoomPixels>.Zero);
    internal static readonly SamusSteadyParticle Bubbles = new(SamusParticleKind.Bubbles, Offset16<RoomPixels>.Zero);
    /// <summary>
    /// Only dust starts with a drift. The other steady particles have a zero offset.
    /// </summary>
    internal static readonly SamusSteadyParticle Dust = new(SamusParticleKind.Dust, SamusAtmosphericAnimationDefinitions.DustDrift);
}

/// <summary>A renderer-free registry of Samus's atmospheric effects: finished ones are removed,
/// and the rest are drawn from sprite-sheet frames at their current frame and handed to the sprite
/// buffer for the caller to render. Kinds that follow the water surface are held on its line, and
/// centred kinds are nudged back onto their spot.</summary>
public sealed partial class SamusParticles : IStateGraphNode
{
    internal readonly List<SamusParticle> particles = [];

    /// <summary>Looks up the definition of a kind.</summary>
    private static SamusParticleKindDefinition Definition(SamusParticleKind kind) => SamusParticleKindDefinitions.Kinds[kind];

    /// <summary>Clears all the remaining particles.</summary>
    public void Clear() => particles.Clear();

    /// <summary>Spawns the one steady particle a still spot shows: a surface or diving splash,
    /// a bubble, or ground dust (which carries its drift).</summary>
    internal void Spawn(SamusSteadyParticle particle, Position16<RoomPixels> position, SamusParticleStart start)
    {
        Ensure.NotNull(particle);
        // Every steady particle begins at the start of its kind's animation.
        Add(new SamusParticle(particle.Kind, AnimationPlace.StartOfAnimation, start, position, particle.Drift));
    }

    /// <summary>Spawns a lava spray: a jet drifting up and toward the <paramref name="side"/> Samus
    /// turned.</summary>
    internal void SpawnLavaSpray(Position16<RoomPixels> position, SamusParticleStart start, HorizontalDirection side) =>
        Add(new SamusParticle(SamusParticleKind.LavaSpray, AnimationPlace.StartOfAnimation, start, position,
            new(TowardDirection.Toward(1, side), -1)));

    /// <summary>Adds an already-positioned particle.</summary>
    internal void Add(SamusParticle particle) => particles.Add(Ensure.NotNull(particle));

    /// <summary>Advances every particle by one drawn step, drawing the survivors that show a frame;
    /// the finished ones are removed.</summary>
    /// <param name="sprites">The sprite buffer the living particles are added to, drawn after Samus.</param>
    /// <param name="camera">The camera, whose position places each particle.</param>
    /// <param name="waterSurfaceLine">The room's current water-surface line, that surface-following kinds are held on.</param>
    /// <param name="sheets">The installed sprite sheets, that the particle's frames come from.</param>
    public void UpdateAndDraw(SpriteFrameBuffer sprites, Position16<RoomPixels> camera, int waterSurfaceLine,
        InstalledSpriteSheets sheets)
    {
        Ensure.NotNull(sprites);
        Ensure.NotNull(sheets);
        // Walks the list from the end so that RemoveAt(i) only shifts particles already visited. A
        // forward walk would skip the particle after each removal. Survivors are also queued
        // newest first.
        for (var i = particles.Count - 1; i >= 0; i--)
        {
            var particle = particles[i];
            // Advancing comes before the finished check, so a particle is removed on the same
            // update its last frame runs out and is never drawn past its end.
            particle.Advance();
            if (particle.IsFinished)
            {
                particles.RemoveAt(i);
                continue;
            }
            // A particle that is not showing a picture stays in the list but adds no sprite this
            // update.
            if (particle.Stage is not SamusParticleStage.Showing { Picture: var shown })
                continue;
            // The particle is moved onto this update's surface line before it is drawn, so its
            // sprite never lags a rising or falling surface. In the table only the diving splash
            // follows it.
            if (Definition(particle.Kind).FollowsWaterSurface)
                particle.HoldOnLine(waterSurfaceLine);
            sprites.Add(Draw(particle, shown, camera, sheets));
        }
    }

    /// <summary>A particle's frame sheet region and placed origin; centred kinds are nudged back by a small constant.</summary>
    private static SamusColouredDraw Draw(SamusParticle particle, SamusAtmosphereFrame shown, Position16<RoomPixels> camera, InstalledSpriteSheets sheets)
    {
        var frame = SamusAtmosphereSheetDefinitions.FrameName(shown);
        var origin = ScreenConversions.RelativeToCamera(particle.Position, camera);
        // Centred kinds have their origin moved up and left by 4 pixels on each axis, so a screen
        // origin of (36, 48) becomes (32, 44).
        if (Definition(particle.Kind).Centred)
            origin -= Offset16<ScreenPixels>.Of(4, 4);
        var region = sheets.Get(SpriteSheetId.SamusAtmosphere).Frame(frame);
        return new SamusColouredDraw(new SpriteSource(SpriteSourceKind.SamusAtmosphere), region, origin);
    }
}
