using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Place, fused length, and trajectory for a new shot whose launch the
/// hardware clears and re-arms over the place the previous shot still
/// occupied. Which shot occupied the place decides what the carry is
/// made of — a beam spends no host fuse, and a reflected missile keeps
/// its own time-out clock — so those rules live here, named once, for
/// the new beam and the new missile alike.
/// </summary>
public static partial class BeamFiredOverLastShot
{
    public abstract record ReplacedShot
    {
        /// <summary>
        /// The private constructor lets only these nested records derive, so the set of
        /// replaced-shot kinds is closed.
        /// </summary>
        private ReplacedShot()
        {
        }

        /// <summary>
        /// It stood clear; what moves into the place is the whole length
        /// of the new shot.
        /// </summary>
        public sealed record FreePlace : ReplacedShot
        {
            /// <summary>
            /// Zero carry, so the new shot runs its whole own length.
            /// </summary>
            public override int FuseLeft => 0;
        }

        /// <summary>
        /// An unignited missile in flight; again the whole length of the
        /// new shot goes in.
        /// </summary>
        public sealed record UnignitedMissile : ReplacedShot
        {
            public override int FuseLeft => 0;
        }

        /// <summary>
        /// A reflected missile, its own travel clock running; what is
        /// carried is that clock in 8.8 fixed point, down to a 256th of
        /// a pixel.
        /// </summary>
        /// <param name="HeadStart">
        /// The reflected missile's time-out clock, which the new fuse
        /// adds to.
        /// </param>
        public sealed record ReflectedMissile(SignedEightEight HeadStart) : ReplacedShot
        {
            public override int FuseLeft => HeadStart.InTwoHundredFiftySixthsOfPixel;
        }

        /// <summary>
        /// A missile ignited and travelling on its own host fuse. When it
        /// rides the link chain, each link place adds one more step to
        /// what it carries.
        /// </summary>
        public sealed record IgnitedMissile : ReplacedShot
        {
            /// <param name="ignitionSpeed">
            /// The outgoing missile's on-wire velocity word.
            /// </param>
            /// <param name="linkPlace">
            /// Which link place the outgoing missile was travelling to, null
            /// when it was not riding the link chain at all.
            /// </param>
            public IgnitedMissile(SignedEightEight ignitionSpeed, int? linkPlace)
            {
                IgnitionSpeed = ignitionSpeed;
                // Null means the missile was not on the link chain, which is distinct from place
                // 0. Place 0 still drops the fraction of the ignition word.
                LinkChainPosition =
                    linkPlace is int place
                        ? Ensure.AtLeastZero(place, nameof(place))
                        : null;
            }

            public SignedEightEight IgnitionSpeed { get; }
            public int? LinkChainPosition { get; }

            /// <summary>
            /// On the link chain the ignition word loses its fraction, and each link place adds a
            /// 1/128-pixel step: 3.5 px at place 2 carries 3 px plus 2/128 px. Off the chain the
            /// full word, fraction included, is carried.
            /// </summary>
            public override int FuseLeft =>
                LinkChainPosition is int place
                    ? LinkedSuperMissileCount(IgnitionSpeed, place)
                        .InTwoHundredFiftySixthsOfPixel
                    : IgnitionSpeed.InTwoHundredFiftySixthsOfPixel;
        }

        /// <summary>
        /// A destruction echo fired from a killed reflector, whose fuse
        /// is the angle it was launched on.
        /// </summary>
        /// <param name="DepartureAngle">
        /// The angle the echo being replaced was launched on.
        /// </param>
        public sealed record CrashEcho(TrigonometryAngle DepartureAngle) : ReplacedShot
        {
            /// <summary>
            /// The raw angle value is the carry as it stands, with no conversion to pixels.
            /// </summary>
            public override int FuseLeft => DepartureAngle.RawValue;
        }

        /// <summary>
        /// A beam, which continues its lifetime on the countdown it was
        /// already running and spends no host fuse of its own.
        /// </summary>
        public sealed record Beam : ReplacedShot
        {
            /// <param name="carriedFuse">
            /// The beam timer the new shot carries.
            /// </param>
            public Beam(int carriedFuse)
            {
                // A negative timer is refused here, so a beam's carry is never below zero. The
                // reflected missile's signed head start has no such check.
                CarriedFuse = Ensure.AtLeastZero(carriedFuse, nameof(carriedFuse));
            }

            public int CarriedFuse { get; }

            public override int FuseLeft => CarriedFuse;
        }

        /// <summary>
        /// A special-attack particle, continuing the one it replaces
        /// rather than starting anew.
        /// </summary>
        /// <param name="KeptAngle">
        /// The angle the existing particle is already on.
        /// </param>
        public sealed record SpecialAttackParticle(TrigonometryAngle KeptAngle)
            : ReplacedShot
        {
            /// <summary>
            /// As with the crash echo, the kept angle's raw value is carried unchanged.
            /// </summary>
            public override int FuseLeft => KeptAngle.RawValue;
        }

        /// <summary>
        /// Units depend on the case: 256ths of a pixel, beam timer counts, or raw angle values.
        /// </summary>
        public abstract int FuseLeft { get; }
    }

    /// <summary>
    /// The step an ignited missile carries for each link place.
    /// </summary>
    private static readonly SignedEightEight LinkPlaceStep =
        SignedEightEight.FromPixelFraction(1, 128);

    /// <summary>
    /// The lowest free place, or the last of <paramref name="placeCount"/>
    /// places when <paramref name="lowestFreePlace"/> is null.
    /// </summary>
    public static int Place(int? lowestFreePlace, int placeCount) =>
        lowestFreePlace
        ?? Ensure.BetweenInclusive(1, int.MaxValue, placeCount, nameof(placeCount)) - 1;

    /// <summary>
    /// For a clear place pass FreePlace, not null.
    /// </summary>
    public static int FuseLeftBy(ReplacedShot replaced) =>
        Ensure.NotNull(replaced).FuseLeft;

    /// <summary>
    /// A missile travelling over the link chain: the whole pixels of its
    /// ignition word, plus one step per link place.
    /// </summary>
    private static SignedEightEight LinkedSuperMissileCount(
        SignedEightEight ignitionSpeed,
        int linkPlace) =>
        SignedEightEight.FromPixels(ignitionSpeed.WholePixels)
        + LinkPlaceStep * Ensure.AtLeastZero(linkPlace, nameof(linkPlace));

}
