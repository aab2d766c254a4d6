namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>The pictures of the Tourian statues' blocks.</summary>
public enum TourianStatueBlockPicture
{
    EyesBright,
    EyesDim,
    EyesDark,
    Released,
}
