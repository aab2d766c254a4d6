/*
 * Names the picture shades for Mother Brain's looks. Six fixed shades sit at step 0. Each health
 * band gets a step-0 shade whose key ends with the band's key. Rainbow, fade and flash shades take
 * their step from the image they are given.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

using SuperMetroid.Core.Assets;

/// <summary>
/// The picture shades of Mother Brain's fixed, health, rainbow, fade and
/// room-flash looks, each a key with a step number.
/// </summary>
public static partial class MotherBrainShades
{
    public static PictureShade Restored { get; } = new("mother-brain-restored", 0);

    public static PictureShade PhaseTwo { get; } = new("mother-brain-phase-two", 0);

    public static PictureShade RoomEntry { get; } = new("mother-brain-room-entry", 0);

    public static PictureShade FinalRoom { get; } = new("mother-brain-final-room", 0);

    public static PictureShade LightsOut { get; } = new("mother-brain-lights-out", 0);

    public static PictureShade BabyArrives { get; } = new("mother-brain-baby-arrives", 0);

    public static PictureShade Health(MotherBrainHealthBand band)
    {
        _ = Ensure.NotNull(band, nameof(band));
        // A band with key K gives the shade "mother-brain-health-K" at step 0. A null band throws.
        return new PictureShade("mother-brain-health-" + band.Key, 0);
    }

    public static PictureShade Rainbow(MotherBrainRainbowImage image) =>
        new("mother-brain-rainbow", image.Step);

    /// <summary>
    /// Unlike rainbow and flash, this key comes from the image's fade, which must not be null.
    /// </summary>
    public static PictureShade Fade(MotherBrainFadeImage image) =>
        new(Ensure.NotNull(image.Fade, "image.Fade").Key, image.Step);

    public static PictureShade Flash(MotherBrainRoomFlashImage image) =>
        new("mother-brain-room-flash", image.Step);
}
