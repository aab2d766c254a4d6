/*
 * Checks authored display bindings, which map each named enemy frame to a replacement frame by
 * name, and turns them into frame-id dictionaries. Ordinary and Extended each build a name-to-id
 * table with Identities, then resolve every name through the authored map. Ordinary also requires
 * that every enemy definition showing the original frame shows the replacement too, using the
 * Showing lookup. Extended instead requires both frames to be in the same family. Identity builds
 * a map that binds each name to itself.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

static partial class EnemyFrameBindingRules {
  /// <summary>
  /// Inverts the definition-to-frames table into a frame-to-definitions lookup, built once on first
  /// use. A frame that no definition shows yields an empty group, so any replacement passes the
  /// check for it.
  /// </summary>
  static readonly Lazy<ILookup<EnemyFrameId, EnemyDefinitionId>> Showing = new(() =>
      EnemyDefinitionFrameDefinitions.Frames.SelectMany(entry => entry.Value,
        (entry, frame) => KeyValuePair.Create(frame, entry.Key)).ToLookup(shown => shown.Key, shown => shown.Value));

  internal static Dictionary<string, string> Identity(IEnumerable<EnemyFrameName> frames) =>
      frames.ToDictionary(frame => frame.Name, frame => frame.Name, StringComparer.Ordinal);

  internal static Dictionary<EnemyFrameId, EnemyFrameId> Ordinary(Dictionary<string, string> authored) {
    var frames = Identities(EnemySpritemapDefinitions.Frames);
    // Equal counts, together with every name being found below, mean the authored map holds no
    // extra keys.
    if (authored is null || authored.Count != frames.Count)
      throw new InvalidDataException("Enemy display bindings require every named native frame.");
    var bindings = new Dictionary<EnemyFrameId, EnemyFrameId>();
    foreach (var (visual, frame) in frames) {
      if (!authored.TryGetValue(visual, out var replacement) || replacement is null ||
          !frames.TryGetValue(replacement, out var replacementFrame))
        throw new InvalidDataException($"Enemy display binding {visual} must select a named frame.");
      // Example: frame A is shown by definitions 1 and 2, and replacement B only by 1; definition
      // 2 is left over, so the binding is rejected.
      if (Showing.Value[frame].Except(Showing.Value[replacementFrame]).Any())
        throw new InvalidDataException($"Enemy display binding {visual} must select a frame every enemy showing it shows.");
      bindings.Add(frame, replacementFrame);
    }
    return bindings;
  }

  internal static Dictionary<EnemyFrameId, EnemyFrameId> Extended(Dictionary<string, string> authored) {
    var frames = Identities(EnemyExtendedFrameDefinitions.Frames);
    if (authored is null || authored.Count != frames.Count)
      throw new InvalidDataException("Extended enemy display bindings require every named frame.");
    var bindings = new Dictionary<EnemyFrameId, EnemyFrameId>();
    foreach (var (visual, frame) in frames) {
      if (!authored.TryGetValue(visual, out var replacement) || replacement is null ||
          !frames.TryGetValue(replacement, out var replacementFrame) ||
          EnemyExtendedFrameFamilies.Of(frame) != EnemyExtendedFrameFamilies.Of(replacementFrame))
        throw new InvalidDataException($"Extended enemy display binding {visual} must select a frame of the same enemy family.");
      bindings.Add(frame, replacementFrame);
    }
    return bindings;
  }

  static Dictionary<string, EnemyFrameId> Identities(IEnumerable<EnemyFrameName> frames) {
    var identities = new Dictionary<string, EnemyFrameId>(StringComparer.Ordinal);
    var seen = new HashSet<EnemyFrameId>();
    foreach (var frame in frames) {
      // The set rejects two names sharing one frame id, and TryAdd rejects a repeated name.
      if (!seen.Add(frame.Frame) || !identities.TryAdd(frame.Name, frame.Frame))
        throw new InvalidDataException($"Enemy frame {frame.Name} repeats a visual identity.");
    }
    return identities;
  }
}
