/*
 * Message text alignments and six message routines numbered one to six, so zero names no routine.
 */
namespace SuperMetroid.AssetExtraction.Hud;

public enum GameplayMessageTextAlignment { Left, Center }
internal enum GameplayMessageRoutine { DrawLargeTilemap = 1, DrawSmallTilemap, PatchShootButton, PatchRunButton, SetupSmall, SetupLarge }
