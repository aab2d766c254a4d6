using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Builds the content identity of a selected presentation: a SHA-256 over the domain name and
/// every labelled value appended to it, each length-prefixed so that neighbouring values cannot
/// run into one another. The identity is the hash in hexadecimal.
/// </summary>
internal sealed partial class SelectedPresentationHash
{
    private readonly IncrementalHash hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);

    private SelectedPresentationHash()
    {
    }

    /// <summary>The identity of what <paramref name="content"/> appends under <paramref name="domain"/>.</summary>
    internal static string Create(string domain, Action<SelectedPresentationHash> content)
    {
        ArgumentNullException.ThrowIfNull(content);
        SelectedPresentationHash built = new();
        built.AppendName("domain", domain);
        content(built);
        return Convert.ToHexString(built.hash.GetHashAndReset());
    }

    internal void Append(string label, long value)
    {
        Span<byte> bytes = stackalloc byte[sizeof(long)];
        BinaryPrimitives.WriteInt64LittleEndian(bytes, value);
        Append(label, bytes);
    }

    internal void Append(string label, ReadOnlySpan<byte> value)
    {
        AppendLengthPrefixed(Encoding.UTF8.GetBytes(label));
        AppendLengthPrefixed(value);
    }

    internal void AppendName(string label, string name) =>
        Append(label, Encoding.UTF8.GetBytes(name ?? throw new ArgumentNullException(nameof(name))));

    private void AppendLengthPrefixed(ReadOnlySpan<byte> bytes)
    {
        Span<byte> length = stackalloc byte[sizeof(int)];
        BinaryPrimitives.WriteInt32LittleEndian(length, bytes.Length);
        hash.AppendData(length);
        hash.AppendData(bytes);
    }
}
