using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>A trail choice: the trail family group together with the beam combination it applies to.</summary>
internal readonly partial record struct ProjectileTrailChoice(
    ProjectileTrailFamilyGroup Group,
    SamusBeamCombination Beams);
