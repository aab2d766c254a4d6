namespace SuperMetroid.Core.Enemies.Evir;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

/// <summary>A typed evir animation cue.</summary>
internal readonly partial record struct EvirCue(EvirCueKind Kind);
