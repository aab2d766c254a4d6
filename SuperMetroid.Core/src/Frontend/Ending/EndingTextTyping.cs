namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The drawing state of a typing actor: the text plus a letter count.
/// </summary>
public readonly partial record struct EndingTextTyping(EndingTypedText Text, int Letters)
{
}
