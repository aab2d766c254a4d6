using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>The statue's <see cref="ChozoStatueSite"/> — the basis for choosing its sprite set.</summary>
/// <param name="Site">Which of the two Chozo statues this is.</param>
internal sealed partial record ChozoStatueSpawnSettings(ChozoStatueSite Site) : EnemySpawnSettings;
