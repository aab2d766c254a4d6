// Stand-in: the SNES sound chip (S-DSP), a device. It keeps the register values the driver writes
// and which voices a render outputs, and renders silence; no voice, envelope, echo or sample is
// synthesised. The README names it under "Stand-ins".
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class ManagedSnesDsp
{
    private readonly byte[] registers = new byte[0x80];

    /// <summary>The voices a render outputs, one bit each; all eight by default.</summary>
    internal int OutputVoices { get; set; } = 0xFF;

    internal void WriteRegister(byte address, byte value) => registers[address & 0x7F] = value;

    internal byte ReadRegister(byte address) => registers[address & 0x7F];

    /// <summary>Fills <paramref name="native"/> (interleaved left and right) with the chip's output: silence.</summary>
    internal void Render(Span<short> native) => native.Clear();
}
