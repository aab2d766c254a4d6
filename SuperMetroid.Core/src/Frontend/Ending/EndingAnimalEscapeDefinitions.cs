/*
 * Gathers the escaping animals' colouring, animation, origin, deletion X and velocity.
 * EndingAnimalPodMotion reads the velocity and deletion values on each step.
 */
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>The baby-animal escape actor, animation, first position, deletion boundary, and velocity.</summary>
internal static partial class EndingAnimalEscapeDefinitions
{
    internal const EndingSpriteColouring Colouring = EndingSpriteColouring.AnimalEscape;
    internal const EndingSceneAnimation Animation = EndingSceneAnimation.AnimalEscape;
    internal const int Origin = 128;
    internal const int XVelocity = 1;
    internal static SignedSixteenSixteen YVelocity { get; } = SignedSixteenSixteen.FromPixelFraction(1, 0x200);
    internal const int DeleteX = 272;
}
