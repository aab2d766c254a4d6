using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Shared base for eye spawn settings, tying them into the common enemy spawn model.
/// </summary>
internal abstract partial record MorphBallEyeSpawnSettings : EnemySpawnSettings;
