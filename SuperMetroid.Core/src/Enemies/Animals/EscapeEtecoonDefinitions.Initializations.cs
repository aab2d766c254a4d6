/*
 * Sets the starting position, action, animation, facing and speed of escape etecoons, keyed by
 * role, in one lookup table.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Animals;

partial class EscapeEtecoonDefinitions
{
    /// <summary>
    /// Both walkers start at y 200, 32 pixels apart at x 128 and 160, facing away from each other
    /// at different speeds; the role at x 232 begins in the awaiting-escape action with a
    /// stationary animation and default speed.
    /// </summary>
    internal static readonly IdentityTable<EscapeEtecoonRole,EscapeEtecoonInitialization> Initializations = new(new Dictionary<EscapeEtecoonRole,EscapeEtecoonInitialization>(){
        [EscapeEtecoonRole.LeftWalker] = new(Position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(128, 200), Action: EscapeEtecoonAction.Walking, Animation: EscapeEtecoonSegment.RunningLeftLowTide, Direction: SuperMetroid.Core.Spatial.HorizontalDirection.Left, Speed: SuperMetroid.Core.Spatial.SignedEightEight.FromPixels(2)),
        [EscapeEtecoonRole.RightWalker] = new(Position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(160, 200), Action: EscapeEtecoonAction.Walking, Animation: EscapeEtecoonSegment.RunningRightLowTide, Direction: SuperMetroid.Core.Spatial.HorizontalDirection.Right, Speed: SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(5, 2)),
        [EscapeEtecoonRole.WaitForEscapeEvent] = new(Position: new SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>(232, 200), Action: EscapeEtecoonAction.AwaitingEscape, Animation: EscapeEtecoonSegment.Stationary, Direction: SuperMetroid.Core.Spatial.HorizontalDirection.Right, Speed: default)
    });
}
