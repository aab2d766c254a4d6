/*
 * Reads cartridge values that lie past the ends of tables used elsewhere and packs them into a
 * BossAndIntroOverreadDocument, with Decode as the entry point. The egg-shell part first simulates
 * every fragment's fall with GravityStep to find the longest fall, then exports only the steps
 * from frame 38 on.
 */
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Decodes Kraid's four-ledge contour overread plus Ridley's shell-fragment falls.</summary>
internal static partial class BossAndIntroOverreadDecoding
{
    internal static BossAndIntroOverreadDocument Decode(IImportCartridgeSource cartridge)
    {
        Ensure.NotNull(cartridge);
        return new BossAndIntroOverreadDocument(
            Version: BossAndIntroOverreadFormat.Version,
            KraidNailPastLedges: KraidNailPastLedges(cartridge),
            CrocomireLastShotGradient: CartridgeWordReads.SignedWord(
                CartridgeWordReads.ReadCartridgeWord(cartridge, 0x86_906B)),
            ShellFragmentFallPastCurve: ShellFragmentFallPastCurve(cartridge));
    }

    private static BossAndIntroOverreadDocument.ContourRecord KraidNailPastLedges(
        IImportCartridgeSource cartridge)
    {
        // With 4-byte records, indexing by the ledge count lands just past the last ledge; four
        // ledges would give $A7:BF1D + 16 = $A7:BF2D.
        int record = 0xA7_BF1D + KraidNailContourDefinitions.Ledges.Count * 4;
        return new BossAndIntroOverreadDocument.ContourRecord(
            CartridgeWordReads.SignedWord(CartridgeWordReads.ReadCartridgeWord(cartridge, record)),
            CartridgeWordReads.SignedWord(CartridgeWordReads.ReadCartridgeWord(cartridge, record + 2)));
    }

    private static IReadOnlyList<BossAndIntroOverreadDocument.FallStep> ShellFragmentFallPastCurve(
        IImportCartridgeSource cartridge)
    {
        int longest = 0;
        foreach (IntroEggShellFragment fragment in IntroEggEffectDefinitions.ShellFragments)
        {
            // Only Y is simulated, starting from the fragment's initial position with a zero
            // fraction.
            FixedCoordinate simulated = new(IntroEggMotion.FragmentInitialPosition(fragment).Y, 0);
            int frame = 0;
            while (CoordinateAxis.Difference(simulated.Whole, 168) < 0)
            {
                // A fall still running at frame 256 throws rather than looping forever.
                if (frame == 0x100)
                {
                    throw new InvalidDataException(
                        $"Egg-shell fragment {fragment} is still airborne when its fall count wraps.");
                }
                simulated = simulated.MovedBy(GravityStep(cartridge, frame));
                ++frame;
            }
            longest = Math.Max(longest, frame);
        }
        // A longest fall of 45 frames yields steps 38 to 44, seven in all; a fall of 38 frames or
        // fewer yields an empty list.
        return Enumerable.Range(38, Math.Max(0, longest - 38))
            .Select(frame => GravityStep(cartridge, frame))
            .Select(step => new BossAndIntroOverreadDocument.FallStep(step.Pixels))
            .ToList();
    }

    private static SignedSixteenSixteen GravityStep(
        IImportCartridgeSource cartridge,
        int frame)
    {
        // Each 4-byte record is a signed whole word followed by a fraction word; frame 2 reads
        // $8B:AA0A.
        int record = 0x8B_AA02 + frame * 4;
        return SignedSixteenSixteen.FromParts(
            CartridgeWordReads.SignedWord(CartridgeWordReads.ReadCartridgeWord(cartridge, record)),
            CartridgeWordReads.ReadCartridgeWord(cartridge, record + 2));
    }
}
