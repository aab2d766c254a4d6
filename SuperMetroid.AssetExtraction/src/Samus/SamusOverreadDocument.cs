/*
 * Declares the shape of a versioned document: read-only string-keyed dictionaries, many nested two
 * or three levels deep, that lead to small records for cue steps, read-past moves, landings,
 * posture flags, beam launch speeds, cooldowns and crash departures. The outer record and each
 * nested record type implement IStateGraphNode, so they all share that interface. The types are
 * partial, so they can gain members in other declarations. Overwrite is a readonly record struct
 * and is nullable inside SpaceTimeOverwrites, so a key can be present with no value. The static
 * using lets the nested types be named without the outer prefix.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using static SuperMetroid.AssetExtraction.Samus.SamusOverreadDocument;

namespace SuperMetroid.AssetExtraction.Samus;

internal sealed partial record SamusOverreadDocument(int Version, IReadOnlyDictionary<string, IReadOnlyDictionary<string, CueValueStep>> AnimationCueValueSteps, IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> AnimationFramesAfterCues, IReadOnlyDictionary<string, IReadOnlyDictionary<string, ReadPast>> AnimationReadsPast, IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> AnimationPlaceLandings, IReadOnlyDictionary<string, IReadOnlyDictionary<string, int>> AnimationDelaysRead, IReadOnlyDictionary<string, IReadOnlyDictionary<string, IReadOnlyDictionary<string, Overwrite?>>> SpaceTimeOverwrites, IReadOnlyDictionary<string, IReadOnlyDictionary<string, Cursor>> ChainsawFuseLandings, IReadOnlyDictionary<string, bool> PostureAdmissions, IReadOnlyDictionary<string, LaunchSpeeds> UnauthoredBeamLaunchSpeeds, IReadOnlyDictionary<string, Cooldowns> UnauthoredBeamCooldowns, IReadOnlyDictionary<string, CrashDepartures> DrainedCrashDepartures) : IStateGraphNode
{
internal sealed partial record ReadPast(string Animation, string Frame, IReadOnlyDictionary<string, string> Moves) : IStateGraphNode;
internal sealed partial record CueValueStep(string Kind, int? Ticks, IReadOnlyList<string> Frames, IReadOnlyList<string> Items, IReadOnlyList<string> Poses) : IStateGraphNode;
/// <summary>
/// The twelve kinds take default underlying values in the order written, from 0 for Delay to 11 for
/// Restart. CueValueStep holds its Kind as a string, not as this enum.
/// </summary>
internal enum CueValueStepKind { Delay, Hold, LoopUnlessLowEnergy, InstallDrainedFall, TurnTransition, ItemAirborneTransition, VerticalSpeedTransition, WallJumpSelect, ItemTransition, Transition, Repeat, Restart }
internal readonly partial record struct Overwrite(DecidedMembers Events, int? ZebetitesDestroyed, IReadOnlyDictionary<string, IReadOnlyList<string>> AreaBosses, DecidedMembers CollectedItems, DecidedMembers OpenedDoors, DecidedMembers UsedStations, IReadOnlyDictionary<string, bool> AreaMaps, string SavedStartupRoute) : IStateGraphNode;
internal sealed partial record DecidedMembers(IReadOnlyList<string> Decided, IReadOnlyList<string> Set) : IStateGraphNode;
internal sealed partial record Cursor(string Animation, int Position) : IStateGraphNode;
internal sealed partial record LaunchSpeeds(decimal Cardinal, decimal Diagonal) : IStateGraphNode;
internal sealed partial record Cooldowns(int Uncharged, int Charged, int HeldFire) : IStateGraphNode;
internal sealed partial record CrashDepartures(int First, int Second) : IStateGraphNode;
}
