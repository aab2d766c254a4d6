namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>The lifecycle of Crystal Flash.</summary>
public abstract partial record CrystalFlashPhase
{
    /// <summary>No pulse is in flight.</summary>
    public sealed partial record Inactive : CrystalFlashPhase;

    /// <summary>A pulse is in flight, and the step it is taking decides the frame.</summary>
    public abstract partial record Moving : CrystalFlashPhase
    {
        /// <summary>The throw-up: the arm rises.</summary>
        public sealed partial record Raising : Moving;

        /// <summary>The hold on the swelled frame while ammo is drawn.</summary>
        public sealed partial record DrainingAmmo : Moving;

        /// <summary>The flash, the pulse-strike articulation, and the settle back to standing.</summary>
        public sealed partial record Finishing : Moving;
    }
}
