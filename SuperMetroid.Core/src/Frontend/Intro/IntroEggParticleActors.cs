/*
 * Builds a cinematic actor definition keyed by the shell fragment it draws.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroEggParticleActors
{
    public static CinematicActorDefinition<IntroEggShellFragment> Particle(
        IntroEggShellFragment fragment) => new(fragment);
}
