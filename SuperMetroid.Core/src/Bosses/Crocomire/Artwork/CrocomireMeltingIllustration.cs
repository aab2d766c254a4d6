namespace SuperMetroid.Core.Bosses.Crocomire.Artwork;

/// <summary>The pictures of Crocomire melting: the flesh, which the asset extraction also calls FleshHorns, and the bare skull.</summary>
public enum CrocomireMeltingIllustration
{
    Flesh,
    BareSkull,
    FleshHorns = Flesh,
}
