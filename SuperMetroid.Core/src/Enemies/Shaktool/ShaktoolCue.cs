using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// One explicit-state cue for the Shaktool chain.
/// </summary>
internal readonly partial record struct ShaktoolCue(ShaktoolCueKind Kind);
