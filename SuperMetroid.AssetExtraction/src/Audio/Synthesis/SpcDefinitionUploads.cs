/*
 * Writes already-decoded audio definitions into SPC RAM and checks that pointer tables already in
 * memory agree with the decoded addresses. Upload copies a stream of length/destination records
 * into RAM. It then silences echo, keys off voices and resets the music sequencer's port state.
 * The Apply methods write 6-byte instrument records at $6C00 and copy sound-effect programs and
 * compiled music bytes. They check each effect route and music track against the words read back
 * through the voices object. All methods share the RAM, sequencer and voices objects passed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Applies AssetExtraction's already-decoded definitions after the driver's
/// own startup uploads.
/// </summary>
internal sealed partial class SpcDefinitionUploads
{
    private readonly SpcRam ram;
    private readonly SpcMusicSequencer _music;
    private readonly SpcVoices _voices;

    internal SpcDefinitionUploads(SpcRam ram, SpcMusicSequencer music, SpcVoices voices)
    {
        this.ram = ram;
        _music = music;
        _voices = voices;
    }

    /// <summary>
    /// Packs one 6-byte record with four single-byte fields, then the pitch base high byte first,
    /// which is the opposite order from the little-endian words in Upload. Every cast is checked,
    /// so Adsr1 = 0x100 or a pitch above 0xFFFF throws OverflowException before the remaining bytes
    /// are written.
    /// </summary>
    internal void WriteInstrument(int address, SpcInstrumentRecord record)
    {
        var pitch = checked((ushort)record.PitchBase);
        ram[address + 0] = checked((byte)record.SourceOrNoiseRate);
        ram[address + 1] = checked((byte)record.Adsr1);
        ram[address + 2] = checked((byte)record.Adsr2);
        ram[address + 3] = checked((byte)record.Gain);
        ram[address + 4] = LittleEndianBytes.HighByte(pitch);
        ram[address + 5] = LittleEndianBytes.LowByte(pitch);
    }

    /// <summary>
    /// The destination wraps at 16 bits, so two bytes written at $FFFF land at $FFFF and $0000.
    /// </summary>
    private void WriteBytes(int address, ReadOnlySpan<byte> bytes)
    {
        for (var index = 0; index < bytes.Length; index++)
        {
            ram[(ushort)(address + index)] = bytes[index];
        }
    }

    private void WriteByte(int address, int value)
    {
        ram[address] = checked((byte)value);
    }

    /// <summary>
    /// Apply the decoded 42-entry instrument table at $6C00.
    /// </summary>
    public void ApplyInstrumentDefinitions(IReadOnlyList<AudioInstrumentMetadata> instruments)
    {
        Ensure.NotNull(instruments);
        // Exactly 42 records fill 42 × 6 = 252 bytes, from $6C00 to $6CFB.
        if (instruments.Count != 42)
        {
            throw new InvalidDataException(
                $"Instrument bank contains {instruments.Count} records; " +
                $"expected {42}.");
        }

        for (var index = 0; index < instruments.Count; index++)
        {
            var instrument = instruments[index];
            // Each record's identity must match its position, so the list must be in order and
            // without duplicates.
            if (instrument.Instrument != index)
            {
                throw new InvalidDataException(
                    $"Instrument bank index {index} contains identity {instrument.Instrument}.");
            }

            // The extracted noise flag must agree with the record's noise
            // bit; a disagreement means the caller supplied unrelated
            // instrument and pitch metadata.
            if (instrument.UsesNoise !=
                SpcDriverBytes.UsesNoise(instrument.SourceOrNoiseRate))
            {
                throw new InvalidDataException(
                    $"Instrument {index} has inconsistent usesNoise and " +
                    "sourceOrNoiseRate fields.");
            }

            // For example, index 3 is written at $6C00 + 18 = $6C12.
            var address =
                0x6C00 +
                index * 6;
            WriteInstrument(
                address,
                new SpcInstrumentRecord(
                    instrument.SourceOrNoiseRate,
                    instrument.Adsr1,
                    instrument.Adsr2,
                    instrument.Gain,
                    instrument.PitchBase));
        }
    }

    public void ApplySoundEffectDefinitions(SpcSoundEffectImage image)
    {
        Ensure.NotNull(image);

        // Programs are copied before any route is checked, so a failing route leaves every program
        // already written in RAM.
        foreach (var encoded in image.Programs)
        {
            WriteBytes(encoded.Program.Address, encoded.Bytes.Span);
        }

        // Each route's pointer-table entry must name the address where its decoded program was
        // just written.
        foreach (var route in image.Routes)
        {
            var destination = _voices.ReadPointerEntry(
                route.Effect.StreamPointer,
                route.Channel);
            if (destination != route.Program.Address)
            {
                throw new InvalidDataException(
                    $"SFX effect '{route.Effect.Id}' channel " +
                    $"{route.Channel} routes to uploaded ${destination:X4}, " +
                    $"not decoded program '{route.Program.Id}' at " +
                    $"${route.Program.Address:X4}.");
            }
        }
    }

    public void ApplyMusicDefinitions(
        AudioBankMetadata bank,
        MusicDataSet? dataSet,
        IReadOnlyDictionary<int, byte> compiled)
    {
        Ensure.NotNull(bank);
        Ensure.NotNull(compiled);

        // Look up each track's table entry by its song number, not by its
        // position in the bank.
        foreach (var track in bank.MusicTracks)
        {
            // For example, track number 5 reads its word at $581E + 10 = $5828.
            var trackNumber = MusicTrackNumbers.Number(dataSet, track.Song);
            var entry = 0x581E + trackNumber * 2;
            var destination = _voices.ReadWord(entry);
            if (destination != track.Address)
            {
                throw new InvalidDataException(
                    $"Music track '{track.Song}' routes to uploaded " +
                    $"${destination:X4}, not decoded address " +
                    $"${track.Address:X4}.");
            }
        }

        // Compiled bytes are written only after every track has been verified, so a mismatch
        // throws before any of them reach RAM.
        foreach (var location in compiled)
        {
            WriteByte(location.Key, location.Value);
        }
    }

    public void Upload(ReadOnlySpan<byte> stream)
    {
        // Echo volume is zeroed and all voices are keyed off before any byte of the stream is
        // copied.
        _voices.Dsp.Global.WriteEchoVolume(DspStereoSide.Left, 0);
        _voices.Dsp.Global.WriteEchoVolume(DspStereoSide.Right, 0);
        _voices.Dsp.Global.KeyOff(DspVoiceMask.All);

        // Each record is a little-endian length, a little-endian destination, and then length data
        // bytes; a zero length ends the stream. For example, 03 00 00 02 AA BB CC 00 00 writes
        // three bytes at $0200.
        var position = 0;
        while (true)
        {
            // A stream that runs out before a zero-length terminator throws here instead of
            // reading past its end.
            if (position > stream.Length - 2)
            {
                throw new InvalidDataException(
                    "SPC upload stream ended before its record length.");
            }

            var length = LittleEndianBytes.Word(
                stream[position],
                stream[position + 1]);
            position += 2;
            if (length == 0)
            {
                break;
            }

            if (position > stream.Length - 2)
            {
                throw new InvalidDataException(
                    "SPC upload stream ended before its destination word.");
            }

            var destination = LittleEndianBytes.Word(
                stream[position],
                stream[position + 1]);
            position += 2;
            // The declared length must fit in the bytes left after the destination word.
            if (length > stream.Length - position)
            {
                throw new InvalidDataException(
                    $"SPC upload record for ${destination:X4} declares " +
                    $"{length} bytes but only {stream.Length - position} remain.");
            }

            WriteBytes(destination, stream.Slice(position, length));
            position += length;
        }

        // After the copy, the sequencer's port state is cleared, and its top-level pointer is read
        // from $581E, the same table base that ApplyMusicDefinitions indexes.
        _music.musicPortToSnes = 0;
        _music.musicInputLatch = MusicPortCommands.Encode(MusicPortCommand.None);
        _music.musicTopLevelPointer = _voices.ReadWord(0x581E);
        _music.counter = 2;
        // Adds a key-off bit for every channel missing from channelOnMask; for example, a mask of
        // 0x0F ORs 0xF0 into keyOff.
        _voices.keyOff = _voices.keyOff | (byte)~_voices.channelOnMask;
    }
}
