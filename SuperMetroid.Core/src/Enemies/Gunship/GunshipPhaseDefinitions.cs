/*
 * Collects the gunship phases in which the ship keeps bobbing while landed. The list runs from
 * waiting for the landing entrance to open, through lowering and raising Samus and save
 * confirmation, to waiting for the engines.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

internal static partial class GunshipPhaseDefinitions
{
    internal static readonly GunshipPhase[] BobbingWhileLanded =
    [
        GunshipPhase.WaitForLandingEntranceToOpen,
        GunshipPhase.EjectSamus,
        GunshipPhase.FinishLanding,
        GunshipPhase.Idle,
        GunshipPhase.WaitForEntranceToOpen,
        GunshipPhase.LowerSamus,
        GunshipPhase.WaitForEntranceToClose,
        GunshipPhase.BeginLiftoffOrRestoreSamus,
        GunshipPhase.HandleSaveConfirmation,
        GunshipPhase.WaitForExitPadToOpen,
        GunshipPhase.RaiseSamus,
        GunshipPhase.FinishSamusExit,
        GunshipPhase.WaitForEngines,
    ];
}
