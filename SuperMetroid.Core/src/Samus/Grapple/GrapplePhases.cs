namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Questions about grapple phase groupings.
/// </summary>
internal static partial class GrapplePhases
{
    extension(GrapplePhase phase)
    {
        /// <summary>
        /// Whether the grapple beam plays its phase sound while in this phase.
        /// </summary>
        internal bool PlaysGrappleSound
        {
            get
            {
                // A linear scan over the five listed phases; any phase not listed plays no sound.
                return GrapplePhaseDefinitions.SoundPlaying.Contains(phase);
            }
        }
    }
}
