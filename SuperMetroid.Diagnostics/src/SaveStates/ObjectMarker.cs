using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Reflection;
using System.Runtime.CompilerServices;
using static System.Reflection.BindingFlags;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// Byte-backed object markers; Null is zero and the rest count up from one.
/// </summary>
internal enum ObjectMarker : byte
{
    Null,
    Reference,
    New,
    Bound,
    Definition
}
