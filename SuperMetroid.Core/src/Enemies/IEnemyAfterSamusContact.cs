/*
 * A hook that receives Samus's state and the pseudo screw charge after Samus contact.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyAfterSamusContact
{
    void ResolveAfterSamusContact(
        Samus.SamusState samus,
        PseudoScrewCharge pseudoScrew);
}
