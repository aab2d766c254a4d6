namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Whether a missile has ignited yet, and at what speed once it has.
/// </summary>
[StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition")]
public abstract partial record SamusMissileIgnition
{
    /// <summary>
    /// Private, so only the nested records can derive: every missile is Pending,
    /// PendingAfterReflection or Ignited.
    /// </summary>
    private SamusMissileIgnition()
    {
    }

    /// <summary>
    /// True only for Pending. Reflected and ignited missiles return false.
    /// </summary>
    internal abstract bool AwaitsIgnitionAsFired { get; }

    /// <summary>
    /// Whether this missile has reached its <see cref="Ignited"/> form.
    /// </summary>
    public bool HasIgnited => this is Ignited;

    /// <summary>
    /// linkPlace may be null. Only Ignited passes it into the replaced shot; the unignited forms
    /// drop it.
    /// </summary>
    internal abstract
        Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam(int? linkPlace);

    /// <summary>
    /// The forms of a missile that has not ignited yet.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition+Unignited")]
    public abstract partial record Unignited : SamusMissileIgnition
    {
    }

    /// <summary>
    /// A missile that still awaits its ignition as it was fired.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition+Pending")]
    public sealed partial record Pending : Unignited
    {
        internal override bool AwaitsIgnitionAsFired => true;

        internal override
            Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam(int? linkPlace) =>
            new Compatibility.BeamFiredOverLastShot.ReplacedShot
                .UnignitedMissile();
    }

    /// <summary>
    /// A missile that has not ignited yet after being reflected.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition+PendingAfterReflection")]
    public sealed partial record PendingAfterReflection : Unignited
    {
        /// <summary>
        /// The speed a reflected missile's ignition gains over an
        /// ordinary one.
        /// </summary>
        private static Spatial.SignedEightEight HeadStart =>
            SamusProjectileMotionDefinitions.ReflectedMissileIgnitionSpeed -
            SamusProjectileMotionDefinitions.MissileIgnitionSpeed;

        internal override bool AwaitsIgnitionAsFired => false;

        /// <summary>
        /// Carries the difference between the reflected and ordinary ignition speeds, not the full
        /// reflected speed.
        /// </summary>
        internal override
            Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam(int? linkPlace) =>
            new Compatibility.BeamFiredOverLastShot.ReplacedShot
                .ReflectedMissile(HeadStart);
    }

    /// <summary>
    /// A missile that has ignited and travels at <paramref name="Speed"/>.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition+Ignited")]
    public sealed partial record Ignited(Spatial.SignedEightEight Speed) : SamusMissileIgnition
    {
        internal override bool AwaitsIgnitionAsFired => false;

        /// <summary>
        /// The current speed goes into the replaced shot unchanged, together with linkPlace.
        /// </summary>
        internal override
            Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam(int? linkPlace) =>
            new Compatibility.BeamFiredOverLastShot.ReplacedShot
                .IgnitedMissile(Speed, linkPlace);
    }
}
