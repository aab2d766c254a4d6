/*
 * Three appearance sources in declared order: Animation, KraidBackdrop, then EncounterLook.
 */
namespace SuperMetroid.AssetExtraction.Rooms;
internal enum AppearancePrecedence { Animation, KraidBackdrop, EncounterLook }
