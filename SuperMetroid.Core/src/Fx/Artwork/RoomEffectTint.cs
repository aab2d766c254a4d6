namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>The tints a room effect blends over a room.</summary>
public enum RoomEffectTint
{
    None,
    Lava,
    LandingSiteRain,
    IndigoMaridiaWater,
    WaterAndAcid,
    Fog,
    TealMaridiaWater,
    GreenMaridiaWater,
    PurpleMaridiaWater,
    Acid,
    Dark,
    FirstTone,
    Haze,
    HighlightedBlue,
    ItemSpheres,
    MovedValve,
    SecondTone,
    Spores,
    Storm,
    ThirdTone,
    Valve,
    Water,
}
