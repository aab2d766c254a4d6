using System.IO;
using System.Numerics;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>What installed canonical item should currently be visible in one video-memory character range.</summary>
public readonly partial record struct BgArtworkIdentity(string Name)
{
    public static BgArtworkIdentity Asset(InstalledArtworkId asset) => new($"asset {asset}");
    public static BgArtworkIdentity Frame(ArtworkFrame frame) => new(frame.ToString());
}

/// <summary>One bank character range and the canonical artwork which a fixed video write should show there.</summary>
public sealed partial record BgArtworkBinding(
    BgArtworkIdentity Identity,
    BgCharacterSet Set,
    int FirstCharacter,
    int CharacterCount);

/// <summary>
/// Current artwork identity over analyzed fixed bank ranges. Later writes shadow earlier writes.
/// </summary>
public sealed partial class BgArtworkBindings
{
    internal readonly List<BgArtworkBinding> bindings = new();

    public void Bind(BgArtworkIdentity identity, BgCharacterSet set, int firstCharacter, int characterCount)
    {
        // Ranges are half-open and must fit the set. For a 256-character set, first 250 with count
        // 6 passes, but count 7 throws.
        if (characterCount <= 0 || firstCharacter < 0 || firstCharacter + characterCount > BgCharacterSets.CharacterCount(set))
            throw new ArgumentOutOfRangeException(nameof(firstCharacter), firstCharacter, $"{characterCount} characters do not lie inside the {set} characters there.");

        var binding = new BgArtworkBinding(identity, set, firstCharacter, characterCount);
        // Only older bindings wholly inside the new range are dropped. Partial overlaps stay but
        // are shadowed, because lookup scans newest first.
        bindings.RemoveAll(older => older.Set == set
            && older.FirstCharacter >= binding.FirstCharacter
            && older.FirstCharacter + older.CharacterCount <= binding.FirstCharacter + binding.CharacterCount);
        bindings.Add(binding);
    }

    /// <summary>
    /// Returns whether canonical artwork is already visible where one generator writes. Disagreeing with an active
    /// artwork by even one character is a generator/analysis mismatch; a missing overlap means the caller should
    /// emit this fixed source artwork and bind it.
    /// </summary>
    public bool TryShowing(BgCharacterSet set, int firstCharacter, int characterCount, out BgArtworkShown shown)
    {
        var end = firstCharacter + characterCount;
        for (var index = bindings.Count - 1; index >= 0; --index)
        {
            var binding = bindings[index];
            var bindingEnd = binding.FirstCharacter + binding.CharacterCount;
            // Skips other sets and ranges that only touch, since end is exclusive.
            if (binding.Set != set || binding.FirstCharacter >= end || bindingEnd <= firstCharacter) continue;
            // The newest overlapping binding must cover the whole request. A partial cover means
            // the analysis disagrees.
            if (binding.FirstCharacter > firstCharacter || bindingEnd < end)
                throw new InvalidDataException($"{binding.Identity.Name} shows over only some of {set} characters {firstCharacter}..{end - 1}.");
            // Offset is characters into the binding times bytes per character, halved. For
            // example, 3 characters at 32 bytes gives 48.
            shown = new BgArtworkShown(binding.Identity, (firstCharacter - binding.FirstCharacter) * BgCharacterSets.CharacterBytes(set) / 2);
            return true;
        }
        shown = default;
        return false;
    }
}
