/*
 * Record of one saved debugger state: save time, frame number, game state, room, room state and
 * path.
 */
using System;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Diagnostics.SaveStates;

internal readonly record struct DebuggerSaveStateMetadata(
    DateTimeOffset SavedUtc,
    int FrameNumber,
    SuperMetroidGameState GameState,
    string Room,
    string RoomState,
    string Path);
