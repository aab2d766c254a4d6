using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// A content identity built from labelled entries: each entry is hashed as its label and its value,
/// both length-prefixed, so neighbouring entries can never run into each other. The identity is the
/// SHA-256 of the tag and every entry, as upper-case hex.
/// </summary>
public sealed partial class SelectedPresentationHash
{
    private readonly IncrementalHash hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);

    private SelectedPresentationHash()
    {
    }

    /// <summary>The identity of <paramref name="tag"/> and whatever <paramref name="append"/> adds.</summary>
    public static string Create(string tag, Action<SelectedPresentationHash> append)
    {
        ArgumentNullException.ThrowIfNull(tag);
        ArgumentNullException.ThrowIfNull(append);
        var content = new SelectedPresentationHash();
        using (content.hash)
        {
            content.AppendText(tag);
            append(content);
            return Convert.ToHexString(content.hash.GetHashAndReset());
        }
    }

    public void Append(string label, int value)
    {
        AppendText(label);
        Span<byte> bytes = stackalloc byte[sizeof(int)];
        BinaryPrimitives.WriteInt32LittleEndian(bytes, value);
        AppendBlock(bytes);
    }

    public void Append(string label, ReadOnlySpan<byte> bytes)
    {
        AppendText(label);
        AppendBlock(bytes);
    }

    public void Append(string label, byte[] bytes) => Append(label, (ReadOnlySpan<byte>)bytes);

    public void AppendName(string label, string name)
    {
        AppendText(label);
        AppendText(name);
    }

    /// <summary>The colours' count, then each colour's three channels.</summary>
    public void AppendColors(string label, ReadOnlySpan<RgbColor> colours)
    {
        Append(label, colours.Length);
        foreach (RgbColor colour in colours)
            AppendBlock([(byte)colour.Red, (byte)colour.Green, (byte)colour.Blue]);
    }

    private void AppendText(string text) => AppendBlock(Encoding.UTF8.GetBytes(text));

    private void AppendBlock(ReadOnlySpan<byte> bytes)
    {
        Span<byte> length = stackalloc byte[sizeof(int)];
        BinaryPrimitives.WriteInt32LittleEndian(length, bytes.Length);
        hash.AppendData(length);
        hash.AppendData(bytes);
    }
}
