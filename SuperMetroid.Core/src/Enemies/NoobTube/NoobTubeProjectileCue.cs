using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Identifies a vanilla Noobtube projectile cue routine.
/// </summary>
internal readonly partial record struct NoobTubeProjectileCue([property: StateGraphArgument] NoobTubeProjectileCueKind Kind)
    : IStateGraphNode;
