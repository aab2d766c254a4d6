/*
 * Encodes every sound program once and expands each library effect into one route per channel,
 * resolving that channel's program ID to its metadata. All programs are indexed by ID before any
 * route is built. A repeated program ID or an unknown reference throws InvalidDataException.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class SpcSoundEffectImage
{
    internal SpcSoundEffectImage(IReadOnlyList<AudioSoundProgramMetadata> programs, IReadOnlyList<AudioSoundLibraryMetadata> libraries)
    {
        Ensure.NotNull(programs);
        Ensure.NotNull(libraries);
        // Ordinal comparison makes IDs match case-sensitively, character by character.
        Dictionary<string, AudioSoundProgramMetadata> byId = new(StringComparer.Ordinal);
        SpcSoundEffectImage.EncodedProgram[] encoded = new SpcSoundEffectImage.EncodedProgram[programs.Count];
        for (int index = 0; index < programs.Count; index++)
        {
            AudioSoundProgramMetadata program = programs[index];
            if (!byId.TryAdd(program.Id, program))
            {
                throw new InvalidDataException($"Decoded SFX programs repeat stable ID '{program.Id}'.");
            }
            // Encoded entries keep the input order, so entry i always belongs to programs[i].
            encoded[index] = new SpcSoundEffectImage.EncodedProgram(program, SpcSoundEffectProgramCodec.Encode(program));
        }
        List<SpcSoundEffectImage.Route> routes = [];
        foreach (AudioSoundLibraryMetadata library in libraries)
        {
            foreach (AudioSoundEffectMetadata effect in library.Effects)
            {
                // An effect naming two channel programs yields two routes, with channels 0 and 1;
                // an effect with no channel programs adds none.
                for (int channel = 0; channel < effect.ChannelPrograms.Count; channel++)
                {
                    if (!byId.TryGetValue(effect.ChannelPrograms[channel], out AudioSoundProgramMetadata? program))
                    {
                        throw new InvalidDataException($"SFX effect '{effect.Id}' references unknown program " + $"'{effect.ChannelPrograms[channel]}'.");
                    }
                    routes.Add(new SpcSoundEffectImage.Route(effect, channel, program));
                }
            }
        }
        this.Programs = encoded;
        // Copies the gathered routes into a collection separate from the working list.
        this.Routes = [.. routes];
    }

    internal IReadOnlyList<SpcSoundEffectImage.EncodedProgram> Programs { get; }
    internal IReadOnlyList<SpcSoundEffectImage.Route> Routes { get; }

    [StateGraph]
    internal sealed partial record EncodedProgram(AudioSoundProgramMetadata Program, ReadOnlyMemory<byte> Bytes);
    [StateGraph]
    internal sealed partial record Route(AudioSoundEffectMetadata Effect, int Channel, AudioSoundProgramMetadata Program);
}
