using System.Collections.Immutable;
using System.Text;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>Centralized name formatting for hot appearance paths.</summary>
public static partial class AppearancePictureNames
{
    private const int NameBufferChars = 256;

    /// <summary>
    /// The name a subject's picture is collected under for one appearance: the subject, then each
    /// input's token and its value there, in input order. With no inputs it is the subject alone,
    /// so "block 12" with the input "animation kraid-backdrop" at "-" gives
    /// "block 12 [animation kraid-backdrop: -]".
    /// </summary>
    public static string Of(string subject, ImmutableArray<AppearanceInput> inputs, ReadOnlySpan<string> values)
    {
        Ensure.NotNull(subject, nameof(subject));
        if (values.Length != inputs.Length)
        {
            throw new ArgumentException("An appearance names one value for each of its inputs.", nameof(values));
        }

        StringBuilder name = new(subject, NameBufferChars);
        for (int index = 0; index < inputs.Length; index++)
        {
            name.Append(" [").Append(inputs[index].Token).Append(": ").Append(Ensure.NotNull(values[index])).Append(']');
        }

        return name.ToString();
    }
}
