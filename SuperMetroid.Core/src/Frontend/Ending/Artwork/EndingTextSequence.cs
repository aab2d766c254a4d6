/*
 * Selects one of the ending's two typed messages: the item percentage or the final message.
 */
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
public enum EndingTextSequence
{
ItemPercentage,
FinalMessage
}
