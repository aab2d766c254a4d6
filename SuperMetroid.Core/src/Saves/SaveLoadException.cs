namespace SuperMetroid.Core.Saves;

/// <summary>
/// A save that can't be read back: its JSON holds no value where a section or slot was expected.
/// </summary>
public sealed class SaveLoadException : IOException
{
    public SaveLoadException(string message)
        : base(message)
    {
    }
}
