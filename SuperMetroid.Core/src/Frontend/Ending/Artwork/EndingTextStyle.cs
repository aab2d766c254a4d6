/*
 * The four looks an ending text character can be drawn in, two small and two large.
 */
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
public enum EndingTextStyle
{
ResultSmall,
CopyrightLarge,
PercentageSmall,
FinalLarge
}
