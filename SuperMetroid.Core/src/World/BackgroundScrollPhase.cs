/*
 * Copies the camera's pixel position into the shared background scroll state, then steps scrolling
 * with the frozen-time flag.
 */
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.World;

/// <summary>Background scrolling after Samus's camera result has settled for the frame.</summary>
internal sealed partial class BackgroundScrollPhase : IStateGraphNode {
   private readonly BackgroundScrollState _backgroundScroll;

   internal BackgroundScrollPhase( BackgroundScrollState backgroundScroll ) {
      _backgroundScroll = backgroundScroll;
   }

   public void UpdateBackgroundScrollingFromCamera( ScrollBoundaryCamera camera, bool timeIsFrozen ) {
      // This must run before StepScrolling so the step uses this frame's camera position.
      _backgroundScroll.ForegroundPosition = camera.PixelPosition;
      _backgroundScroll.StepScrolling( timeIsFrozen );
   }
}
