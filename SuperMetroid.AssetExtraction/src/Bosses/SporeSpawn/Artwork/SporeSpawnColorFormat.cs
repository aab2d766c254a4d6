using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.SporeSpawn;

namespace SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;

/// <summary>Format constants for Spore Spawn JSON artwork.</summary>
public static partial class SporeSpawnColorFormat
{
    /// <summary>The one installed-artwork colors document.</summary>
    public const string FileName = "spore-spawn-colors.json";
    /// <summary>JSON format version.</summary>
    public const int Version = 2;
    /// <summary>RGB color count in every palette frame.</summary>
    public const int ColorsPerFrame = 16;
    /// <summary>Animated death-sprite palette frame count.</summary>
    public const int DeathSpriteFrameCount = 8;
    /// <summary>Animated level and background frame count.</summary>
    public const int DeathSceneFrameCount = 7;

    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false the method stops before naming the type.
        if (!__registry.Begin(typeof(SporeSpawnColorFormat)))
        {
            return;
        }

        // The name is the full namespace-qualified type name, with an empty type-argument list
        // since the class is not generic.
        __registry.Name(typeof(SporeSpawnColorFormat), new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork.SporeSpawnColorFormat", Array.Empty<Type>()));
    }
}
