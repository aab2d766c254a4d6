/*
 * Bundles three services into one state graph node: each is supplied once to the constructor and
 * is afterwards only read through a get-only property, so the set of services never changes for
 * the life of the object.
 */
namespace SuperMetroid.Core.Compatibility
{
    public sealed partial class BossAndIntroOverreadServices : IStateGraphNode
    {
        public BossAndIntroOverreadServices(
            KraidNailPastLedges kraidNailPastLedges,
            CrocomireLastShotGradient crocomireLastShotGradient,
            ShellFragmentFallPastCurve shellFragmentFallPastCurve)
        {
            // Each argument goes through Ensure.NotNull with its own parameter name before it is
            // stored in the matching property.
            KraidNailPastLedges = Ensure.NotNull(kraidNailPastLedges, nameof(kraidNailPastLedges));
            CrocomireLastShotGradient = Ensure.NotNull(crocomireLastShotGradient, nameof(crocomireLastShotGradient));
            ShellFragmentFallPastCurve = Ensure.NotNull(shellFragmentFallPastCurve, nameof(shellFragmentFallPastCurve));
        }

        public KraidNailPastLedges KraidNailPastLedges { get; }

        public CrocomireLastShotGradient CrocomireLastShotGradient { get; }

        public ShellFragmentFallPastCurve ShellFragmentFallPastCurve { get; }
    }
}
