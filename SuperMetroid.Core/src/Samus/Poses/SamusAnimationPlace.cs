namespace SuperMetroid.Core.Samus.Poses;
internal readonly partial record struct SamusAnimationPlace(
    SamusAnimationPlaceName Name,
    SamusPoseAnimation Animation,
    SamusAnimationFrame Frame);
