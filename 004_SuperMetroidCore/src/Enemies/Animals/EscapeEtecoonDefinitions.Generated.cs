using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Animals;

partial class EscapeEtecoonDefinitions
{
    /// <summary>
    /// One setup per role. All three start on row y = 200 and differ only in x (128, 160, 232),
    /// action, animation segment, facing and speed.
    /// </summary>
    internal static readonly IdentityTable<EscapeEtecoonRole,EscapeEtecoonInitialization> Initializations = new(new Dictionary<EscapeEtecoonRole,EscapeEtecoonInitialization>(){
        [EscapeEtecoonRole.LeftWalker] = new(position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(128, 200), action: EscapeEtecoonAction.Walking, animationTag: EscapeEtecoonSegment.RunningLeftLowTide, direction: SuperMetroid.Core.Spatial.HorizontalDirection.Left, speed: SuperMetroid.Core.Spatial.SignedEightEight.FromPixels(2)),
        [EscapeEtecoonRole.RightWalker] = new(position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(160, 200), action: EscapeEtecoonAction.Walking, animationTag: EscapeEtecoonSegment.RunningRightLowTide, direction: SuperMetroid.Core.Spatial.HorizontalDirection.Right, speed: SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(5, 2)),
        [EscapeEtecoonRole.WaitForEscapeEvent] = new(position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(232, 200), action: EscapeEtecoonAction.AwaitingEscape, animationTag: EscapeEtecoonSegment.Stationary, direction: SuperMetroid.Core.Spatial.HorizontalDirection.Right, speed: default)
    });
}
