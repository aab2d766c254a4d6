#pragma warning disable CS0101
#pragma warning disable CS0108 // hiding base member warning
#pragma warning disable CS8669
#pragma warning disable CA1050

namespace SuperMetroid.Core.Enemies.FuneNamihe;

using System;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Abstract, so only subclasses are spawned. Facing and launch speed are the values fireball
/// launching reads.
/// </summary>
internal abstract partial record FuneNamiheSpawnSettings(HorizontalDirection Facing, SignedEightEight LaunchSpeed) : EnemySpawnSettings;

/// <summary>
/// CooldownTime sits between Facing and LaunchSpeed, so the positional argument order differs from
/// the base record's.
/// </summary>
internal sealed partial record FuneSpawnSettings(HorizontalDirection Facing, Int32 CooldownTime, SignedEightEight LaunchSpeed) : FuneNamiheSpawnSettings(Facing, LaunchSpeed);
