using System.Collections.Frozen;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// The 65816's request number for each sound and each stop, filed by sound library.
/// A request zero names nothing and stops nothing.
/// </summary>
[StateGraph]
internal static partial class SoundEffectCommands
{
    /// <summary>
    /// Every table check runs in this initializer, so a bad table fails on first use of the class,
    /// wrapped in a TypeInitializationException.
    /// </summary>
    private static readonly FrozenDictionary<SoundEffectLibrary, FrozenDictionary<int, SoundEffectId>> Requests =
        new Dictionary<SoundEffectLibrary, FrozenDictionary<int, SoundEffectId>>
        {
            [SoundEffectLibrary.Samus] = Index(
                SoundEffectCommandDefinitions.Library1, sound => sound,
                SoundEffectCommandDefinitions.Library1Stops, stop => stop),
            [SoundEffectLibrary.Enemy] = Index(
                SoundEffectCommandDefinitions.Library2, sound => sound,
                SoundEffectCommandDefinitions.Library2Stops, stop => stop),
            [SoundEffectLibrary.Room] = Index(
                SoundEffectCommandDefinitions.Library3, sound => sound,
                SoundEffectCommandDefinitions.Library3Stops, stop => stop)
        }.ToFrozenDictionary();

    /// <summary>
    /// This merges all three libraries. ToFrozenDictionary throws on a repeated key, so one
    /// identity filed in two libraries fails here, and each sound keeps one request number overall.
    /// </summary>
    private static readonly FrozenDictionary<SoundEffectId, int> Commands =
        Requests.Values.SelectMany(library => library)
            .ToFrozenDictionary(request => request.Value, request => request.Key);

    /// <summary>The request number that names this sound or stops what it names.</summary>
    internal static int Command(SoundEffectId sound) =>
        Commands.TryGetValue(sound, out var code)
            ? code
            : throw new InvalidOperationException("The default sound identity names no sound.");

    /// <summary>Whether a library files a request of this number, as a sound or a stop.</summary>
    internal static bool Names(SoundEffectLibrary library, int command) =>
        RequestsOf(library).ContainsKey(command);

    /// <summary>The sound or the stop a library files under its request number.</summary>
    internal static SoundEffectId Decode(SoundEffectLibrary library, int command) =>
        RequestsOf(library).TryGetValue(command, out var sound)
            ? sound
            : throw new InvalidDataException($"{library} has no sound request ${command:X2}.");

    /// <summary>
    /// This throws for a library value that is not one of the three filed above.
    /// </summary>
    private static FrozenDictionary<int, SoundEffectId> RequestsOf(SoundEffectLibrary library) =>
        Requests.TryGetValue(library, out var requests)
            ? requests
            : throw new InvalidDataException($"Unknown sound-effect library {library}.");

    private static FrozenDictionary<int, SoundEffectId> Index<TSound, TStop>(
        FrozenDictionary<TSound, byte> sounds, Func<TSound, SoundEffectId> sound,
        FrozenDictionary<TStop, byte> stops, Func<TStop, SoundEffectId> stop)
        where TSound : struct, Enum where TStop : struct, Enum
    {
        // A table that leaves out a member fails here rather than later, when Command is asked for
        // that member.
        RequireEveryMember(sounds);
        RequireEveryMember(stops);

        var requests = new Dictionary<int, SoundEffectId>();
        foreach (var request in Requested(sounds, sound).Concat(Requested(stops, stop)))
        {
            // Nought names nothing and stops nothing, so no member of either table may hold it.
            var command = request.Value;
            // Sounds and stops of one library share a single number space, so a stop that reuses a
            // sound's number throws here just as a repeated sound would.
            if (command == 0 || !requests.TryAdd(command, request.Key))
                throw new InvalidDataException($"{request.Key} has request ${command:X2}, zero or another request's.");
        }
        return requests.ToFrozenDictionary();
    }

    private static void RequireEveryMember<TRequest>(FrozenDictionary<TRequest, byte> commands)
        where TRequest : struct, Enum
    {
        if (commands.Count != Enum.GetValues<TRequest>().Length)
            throw new InvalidDataException(
                $"{typeof(TRequest).Name} gives {commands.Count} of its members a request number.");
    }

    /// <summary>A member paired with the request number it is filed under.</summary>
    private static IEnumerable<KeyValuePair<SoundEffectId, byte>> Requested<TRequest>(
        FrozenDictionary<TRequest, byte> commands, Func<TRequest, SoundEffectId> identity)
        where TRequest : struct, Enum =>
        commands.Select(entry => KeyValuePair.Create(identity(entry.Key), entry.Value));
}

/// <summary>
/// Reads a sound as the audio index names it: as its string key, resolved against the
/// complete set of sounds.
/// </summary>
[StateGraph]
internal sealed partial class SoundEffectIdJsonConverter : JsonConverter<SoundEffectId>
{
    /// <summary>
    /// Names match ordinally, so case counts. A Key shared by any two of the six enums makes
    /// ToFrozenDictionary throw when this converter is first used.
    /// </summary>
    private static readonly FrozenDictionary<string, SoundEffectId> SoundsByName =
        Enum.GetValues<SamusSound>().Select(sound => (SoundEffectId)sound)
            .Concat(Enum.GetValues<EnemySound>().Select(sound => (SoundEffectId)sound))
            .Concat(Enum.GetValues<RoomSound>().Select(sound => (SoundEffectId)sound))
            .Concat(Enum.GetValues<SamusSoundStop>().Select(stop => (SoundEffectId)stop))
            .Concat(Enum.GetValues<EnemySoundStop>().Select(stop => (SoundEffectId)stop))
            .Concat(Enum.GetValues<RoomSoundStop>().Select(stop => (SoundEffectId)stop))
            .ToFrozenDictionary(sound => sound.Key, StringComparer.Ordinal);

    public override SoundEffectId Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null fails here as well, before GetString is reached.
        if (reader.TokenType != JsonTokenType.String)
            throw new InvalidDataException($"A clip index sound is a {reader.TokenType}, not a sound's name.");

        var name = reader.GetString() ?? throw new InvalidDataException("A clip index sound has no name.");
        return SoundsByName.TryGetValue(name, out var sound)
            ? sound
            : throw new InvalidDataException($"The clip index names '{name}', which is no sound.");
    }

    public override void Write(Utf8JsonWriter writer, SoundEffectId value, JsonSerializerOptions options)
    {
        Ensure.NotNull(writer);
        // Read looks up this same Key, so any identity in SoundsByName reads back as itself.
        writer.WriteStringValue(value.Key);
    }
}
