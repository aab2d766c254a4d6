using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Diagnostics.Input;
using SuperMetroid.Diagnostics.Recording;

namespace SuperMetroid;

/// <summary>
/// A controller recording, little-endian: the recording version, the map reveal it was played with
/// (by its recorded number), then the joypad word of each frame's buttons to the end of the file.
/// </summary>
internal sealed class ControllerRecording : IDisposable
{
    private readonly BinaryWriter output;

    private ControllerRecording(BinaryWriter output) => this.output = output;

    /// <summary>The map reveal a recording was played with and each of its frames' buttons.</summary>
    internal static (MapRevealMode MapReveal, IReadOnlyList<ControllerButton> Frames) Read(string path)
    {
        using var input = new BinaryReader(File.OpenRead(path));
        if (input.BaseStream.Length < 8)
            throw new InvalidDataException($"Controller recording {path} is too short to hold its header.");
        uint version = input.ReadUInt32();
        if (version != (uint)ControllerInputRecordingVersion.Current)
            throw new InvalidDataException($"Controller recording {path} is of version {version}, not {(uint)ControllerInputRecordingVersion.Current}.");
        MapRevealMode mapReveal = MapRevealRecordingNumbering.RecordedMapReveal(input.ReadInt32());
        if ((input.BaseStream.Length - input.BaseStream.Position) % 2 != 0)
            throw new InvalidDataException($"Controller recording {path} ends inside a frame's word.");
        var frames = new List<ControllerButton>();
        while (input.BaseStream.Position < input.BaseStream.Length)
            frames.Add(ControllerWordCodec.FromJoypadWord(input.ReadUInt16(), $"Controller recording {path} frame {frames.Count}"));
        return (mapReveal, frames);
    }

    /// <summary>Starts a recording at <paramref name="path"/>, played with <paramref name="mapReveal"/>.</summary>
    internal static ControllerRecording Create(string path, MapRevealMode mapReveal)
    {
        var output = new BinaryWriter(File.Create(path));
        output.Write((uint)ControllerInputRecordingVersion.Current);
        output.Write(mapReveal.RecordedNumber());
        return new ControllerRecording(output);
    }

    /// <summary>Records one frame's buttons.</summary>
    internal void Write(ControllerButton buttons) => output.Write(ControllerWordCodec.ToJoypadWord(buttons));

    public void Dispose() => output.Dispose();
}
