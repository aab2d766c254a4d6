using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Immutable descriptor for one intro actor, given by the animation it runs.
/// </summary>
internal readonly record struct CinematicActorDefinition<TAnimation>(TAnimation Animation)
    where TAnimation : struct, Enum;

/// <summary>
/// Frame pose, screen offset and shading for drawing one cinematic sprite.
/// </summary>
internal readonly record struct CinematicActorDrawing<TFrame>(
    TFrame Shown,
    Offset16<ScreenPixels> Place,
    PictureShade Colouring)
    where TFrame : struct;
