namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The graphics definitions of the spacetime beam (spazer, plasma and ice together), which Core's
/// state-graph registration names; the shot itself draws through <see cref="SpacetimeShotOverwrite"/>.
/// </summary>
internal static partial class SpacetimeBeamGraphicsDefinitions;
