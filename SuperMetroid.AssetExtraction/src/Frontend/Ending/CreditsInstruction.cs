/*
 * Four credits instruction kinds, numbered zero to three: SetTimer, DecrementTimerAndGoto,
 * EndCredits and Delete.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;
internal enum CreditsInstruction { SetTimer, DecrementTimerAndGoto, EndCredits, Delete }
