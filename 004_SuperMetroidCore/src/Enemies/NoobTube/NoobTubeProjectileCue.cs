using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Identifies a vanilla Noobtube projectile cue routine.
/// </summary>
internal readonly record struct NoobTubeProjectileCue([property: StateArgument] NoobTubeProjectileCueKind Kind)
    : IStateGraphNode;
