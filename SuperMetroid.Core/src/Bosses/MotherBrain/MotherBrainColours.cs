using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Holds the breathing, rainbow, draining and revival colours of Mother Brain.</summary>
internal sealed partial class MotherBrainColours : IGameplayShadingSource, IStateGraphNode
{
    // Each fade runs on its own layer, so one layer can change without disturbing the others.
    private readonly Dictionary<MotherBrainFadeLayer, MotherBrainFadeImage> fades = [];
    /// <summary>
    /// These flags are only ever set to true here, and nothing in this class clears them.
    /// </summary>
    private bool phaseTwo;
    /// <summary>
    /// Null until the rainbow or the restored tubes are first shown. Each later call replaces the
    /// previous value.
    /// </summary>
    private PictureShade? beam;
    private MotherBrainHealthBand? healthBand;

    // Mother Brain can detach from the body she owns. Her colours are then kept as they were at that moment.
    private PictureShading? detachedBrain;
    /// <summary>
    /// Each room flash replaces the one before, and ShowRoomGrey replaces whichever flash was last.
    /// </summary>
    private PictureShade? roomGrey;
    private bool lightsOut;
    private bool babyArrived;

    /// <summary>Gets the glass and tubes shading she shows as the room is entered.</summary>
    internal static PictureShading GlassAndTubes { get; } = PictureShading.Shaded(MotherBrainShades.RoomEntry);

    /// <summary>Gets her own lighting, without the colours the room layer adds before or after it.</summary>
    internal PictureShading OwnShading
    {
        get
        {
            var body = this.detachedBrain;
            // Once detached, this returns the snapshot taken at that moment with only the corpse
            // fade added. Later brain fades, phase two, beam, health and body fades no longer
            // change it.
            if (body is not null)
            {
                return Shown(MotherBrainFadeLayer.Corpse) is { } corpse
                    ? body.With(MotherBrainShades.Fade(corpse))
                    : body;
            }

            var own = PictureShading.Standard;
            if (Shown(MotherBrainFadeLayer.Brain) is { } step)
            {
                own = own.With(MotherBrainShades.Fade(step));
            }

            if (this.phaseTwo)
            {
                own = own.With(MotherBrainShades.PhaseTwo);
            }

            // The body layers go on after her own fade and phase two, so OwnShading already holds
            // everything BodyLayerShading does.
            return OverBody(own);
        }
    }

    /// <summary>Gets the browns and rainbow that belong on the body layer.</summary>
    internal PictureShading BodyLayerShading => OverBody(PictureShading.Standard);

    /// <summary>Gets her transparent glass and the room light over her body.</summary>
    internal PictureShading RoomShading
    {
        get
        {
            var own = PictureShading.Standard;
            if (this.roomGrey is { } grey)
            {
                own = own.With(grey);
            }

            // A shown room-lights fade returns before lights-out is checked. Once any step is on
            // that layer, lightsOut has no effect on this value.
            if (Shown(MotherBrainFadeLayer.RoomLights) is { } lights)
            {
                return own.With(MotherBrainShades.Fade(lights));
            }
            if (this.lightsOut)
            {
                return own.With(MotherBrainShades.LightsOut);
            }

            return own;
        }
    }

    /// <summary>Gets the extra colour the baby carries.</summary>
    internal PictureShading BabyShading
    {
        get
        {
            // The arrival glow is the base. A baby-layer fade step goes on top of it, or on top of
            // the standard shading if the baby has not arrived.
            var own = this.babyArrived
                ? PictureShading.Shaded(MotherBrainShades.BabyArrives)
                : PictureShading.Standard;
            return Shown(MotherBrainFadeLayer.Baby) is { } step
                ? own.With(MotherBrainShades.Fade(step))
                : own;
        }
    }

    /// <summary>
    /// Shows one fading image, on its own layer.
    ///
    /// Showing the next step on a layer replaces the step before rather than deepening it, so a fade keeps its speed. The other layers are left alone.
    /// </summary>
    internal void ShowFade(MotherBrainFadeImage image)
        => this.fades[Ensure.NotNull(image.Fade, "image.Fade").Layer] = image;

    /// <summary>
    /// Returns null for a layer that has never been shown. Nothing here removes an entry, so a
    /// layer keeps its last step until another step replaces it.
    /// </summary>
    private MotherBrainFadeImage? Shown(MotherBrainFadeLayer layer)
        => this.fades.TryGetValue(layer, out var image) ? image : null;

    /// <summary>Shows Mother Brain's second form over her.</summary>
    internal void ShowPhaseTwo() => this.phaseTwo = true;

    /// <summary>Shows the form-one beam over the body, replacing the restored tubes she wore until then.</summary>
    internal void ShowRainbow(MotherBrainRainbowImage image) => this.beam = MotherBrainShades.Rainbow(image);

    /// <summary>Shows the restored tubes again, after the rainbow has finished with them.</summary>
    internal void ShowRestored() => this.beam = MotherBrainShades.Restored;

    /// <summary>Shows her remaining hit points over the body.</summary>
    internal void ShowHealth(MotherBrainHealthBand band) => this.healthBand = Ensure.NotNull(band, nameof(band));

    /// <summary>
    /// Hands her colours over to the body she is leaving.
    ///
    /// Taken once, so a second call on a body already handed over does nothing.
    /// </summary>
    internal void DetachBrain()
    {
        // A second separation does nothing.
        this.detachedBrain ??= this.OwnShading;
    }

    /// <summary>Shows a room-light flash over her.</summary>
    internal void ShowRoomFlash(MotherBrainRoomFlashImage image) => this.roomGrey = MotherBrainShades.Flash(image);

    /// <summary>Settles what is left of her into the room's final grey.</summary>
    internal void ShowRoomGrey() => this.roomGrey = MotherBrainShades.FinalRoom;

    /// <summary>Puts the room lights out over her, as Tourian is closed off in front of her.</summary>
    internal void ShowLightsOut() => this.lightsOut = true;

    /// <summary>Shows the extra glow the baby's arrival carries.</summary>
    internal void ShowBabyArrived() => this.babyArrived = true;

    /// <summary>Adds this instance's own colours over the shading under them.</summary>
    private PictureShading OverBody(PictureShading under)
    {
        // Layers go on in a fixed order: beam, drain, revival, health, then death. Each With
        // builds on the result before it, so keep this order when adding a layer.
        var own = under;
        if (this.beam is { } beam)
        {
            own = own.With(beam);
        }

        // The greys deepen as she drains, and walk back up afterwards through the revival layer.
        if (Shown(MotherBrainFadeLayer.BodyDrain) is { } drain)
        {
            own = own.With(MotherBrainShades.Fade(drain));
        }

        if (Shown(MotherBrainFadeLayer.BodyRevival) is { } restoration)
        {
            own = own.With(MotherBrainShades.Fade(restoration));
        }

        if (this.healthBand is { } band)
        {
            own = own.With(MotherBrainShades.Health(band));
        }

        if (Shown(MotherBrainFadeLayer.BodyDeath) is { } collapse)
        {
            own = own.With(MotherBrainShades.Fade(collapse));
        }

        return own;
    }

    /// <summary>Supplies this instance's body and room colours to the frame.</summary>
    /// <param name="frame">The frame's shading, for this instance only.</param>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        // Checked before either layer is built, so a null frame fails before any shade is written.
        Ensure.NotNull(frame, nameof(frame));
        // The frame receives BodyLayerShading, not OwnShading, so the brain fade, phase two and
        // the detached snapshot never reach it from here.
        foreach (var component in this.BodyLayerShading.Shades)
        {
            frame.Shade(GameplayPictures.BossBody, component);
        }
        foreach (var component in this.RoomShading.Shades)
        {
            frame.Shade(GameplayPictures.Room, component);
        }
    }
}
