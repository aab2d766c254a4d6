using global::System;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Globalization;
using global::System.Linq;
using global::System.Linq.Expressions;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Text;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::System.Threading;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Common animation sequences for a palette-cyclable door.
/// Flash and Opening play once and end; Waiting is the standing/idle loop.
/// </summary>
[StateGraph]
internal sealed partial record ColoredDoorSequences(
    [StateGraph] Animation<DoorCapSegment> Waiting,
    [StateGraph] Animation<DoorCapSegment> Flash,
    [StateGraph] Animation<DoorCapSegment> Opening);

/// <summary>
/// 2-axis closed sum: <c>Color × Orientation</c>.
/// </summary>
/// <remarks>
/// The catalog is statically enumerated by the cross-product of
/// <see cref="ColoredDoorColor"/> and <see cref="ColoredDoorOrientation"/>.
/// </remarks>
[StateGraph]
[StateGraph(ConstantFields = true)]
internal readonly partial record struct ColoredDoorVariant(
    [StateGraph] ColoredDoorColor Color,
    [StateGraph] ColoredDoorOrientation Orientation);
