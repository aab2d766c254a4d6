using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>Reads <see cref="EnemyExtendedFrameDefinitions.FileName"/>: the extended
/// compositions, built of placed components, of every frame of the extended families.</summary>
public static partial class EnemyExtendedFrameDocuments
{
    /// <summary>
    /// Parses and validates the extended frames. Every named frame must be present, hold no more
    /// components than its bound, and have a display binding within its own family.
    /// </summary>
    public static EnemyExtendedFrameCatalog Load(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        // Property names are camel case, and any unknown JSON member fails the read, as with the
        // ordinary compositions.
        var document = JsonAssetDocument.Read<EnemyExtendedFrameDocument>(json, new System.Text.Json.JsonSerializerOptions
        {
            PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
            UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow
        }, "extended enemy composition");
        var names = EnemyExtendedFrameDefinitions.Frames;
        // An equal count plus the per-name lookup below means the keys match the named frames
        // exactly.
        if (document.Version != EnemyExtendedFrameSchema.Revision || document.Frames is null ||
            document.Frames.Count != names.Length)
            throw new InvalidDataException("Extended enemy compositions require the current version and every named frame.");
        var parsed = new Dictionary<EnemyFrameId, EnemyExtendedDrawComponent[]>();
        foreach (EnemyFrameName name in names)
        {
            if (!document.Frames.TryGetValue(name.Name, out EnemyExtendedVisualComponent[]? visual) || visual is null ||
                visual.Length > EnemyExtendedFrameBounds.MaximumSpriteComponents(name))
                throw new InvalidDataException($"Extended enemy composition {name.Name} is missing or exceeds its component bound.");
            var components = new EnemyExtendedDrawComponent[visual.Length];
            for (int index = 0; index < components.Length; index++)
            {
                EnemyExtendedVisualComponent component = visual[index]
                    ?? throw new InvalidDataException($"Extended enemy composition {name.Name} component {index} is null.");
                if (component.Parts is null || component.OffsetX is < short.MinValue or > short.MaxValue ||
                    component.OffsetY is < short.MinValue or > short.MaxValue)
                    throw new InvalidDataException($"Extended enemy composition {name.Name} component {index} has invalid fields.");
                components[index] = new EnemyExtendedDrawComponent(
                    Offset16<ScreenPixels>.Of(component.OffsetX, component.OffsetY),
                    EnemySpritemapParts.FromOwnedArray(EnemySpritemapCompiler.CompileParts(component.Parts, name.Name)));
            }
            if (!parsed.TryAdd(name.Frame, components))
                throw new InvalidDataException($"Extended enemy composition {name.Name} repeats a visual identity.");
        }
        // Display bindings are checked only after every frame compiles.
        return new EnemyExtendedFrameCatalog(parsed, EnemyFrameBindingRules.Extended(document.DisplayFrames));
    }
}
