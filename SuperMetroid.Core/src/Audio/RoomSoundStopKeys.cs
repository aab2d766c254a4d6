#nullable enable

using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// The installed spellings of the room sound stop keys.
/// </summary>
internal static partial class RoomSoundStopKeys
{
    /// <summary>Registers this type, its key kind and its catalog members.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // This is the same gate as for room sounds: a false result from Begin ends registration
        // before anything for this type is added.
        if (!__registry.Begin(typeof(RoomSoundStopKeys)))
            return;

        __registry.Name(typeof(RoomSoundStopKeys), new StateGraphName("SuperMetroid.Core.Audio.RoomSoundStopKeys"));
        __registry.Enum<RoomSoundStop>(new StateGraphName("SuperMetroid.Core.Audio.RoomSoundStop"), false);
        InstalledKeys<RoomSoundStop>.__StateRegister(__registry);
        __registry.Enum<RoomSoundStop>(new StateGraphName("SuperMetroid.Core.Audio.RoomSoundStop"), false);
        InstalledKeys<RoomSoundStop>.__StateRegister(__registry);
        // Installed is read through the lambda only when the catalog asks for it. It holds the two
        // stop keys, Any and SpeedBoosterOrElevator.
        __registry.Catalog(typeof(RoomSoundStopKeys), new StateGraphName("SuperMetroid.Core.Audio.RoomSoundStopKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>Each key's installed literal.</summary>
    internal static InstalledKeys<RoomSoundStop> Installed { get; } = new(
        new Dictionary<RoomSoundStop, string>
        {
            [RoomSoundStop.Any] = "Any",
            [RoomSoundStop.SpeedBoosterOrElevator] = "SpeedBoosterOrElevator",
        });

    /// <summary>Marks <see cref="RoomSoundStopKeys"/> in the catalog initializations.</summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomSoundStopKeys));
};
