/*
 * Debugger state format number; its single member, Current, equals 21.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.World;

namespace SuperMetroid.Diagnostics.SaveStates;
using Core.Audio;

internal enum DebuggerStateVersion
{
    Current = 21
}
