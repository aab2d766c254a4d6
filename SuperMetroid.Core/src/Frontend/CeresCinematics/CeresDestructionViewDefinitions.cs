/*
 * Lists the three views that show Zebes, in reveal, approach and close order.
 */
namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class CeresDestructionViewDefinitions
{
    internal static readonly CeresDestructionView[] ShowingZebes =
    [
        CeresDestructionView.ZebesReveal,
        CeresDestructionView.ZebesApproach,
        CeresDestructionView.ZebesClose
    ];
}
