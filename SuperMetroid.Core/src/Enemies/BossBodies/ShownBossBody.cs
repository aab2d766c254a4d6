using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// Record equality compares the ImmutableArray by array reference, not by contents.
/// </summary>
public sealed partial record ShownBossBody(ImmutableArray<ShownBossBodyPart> Parts);
