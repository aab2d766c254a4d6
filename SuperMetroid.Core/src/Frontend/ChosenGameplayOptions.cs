/*
 * Wraps explicitly selected options so that they serve as the starting gameplay options.
 */
namespace SuperMetroid.Core.Frontend;

internal sealed partial record ChosenGameplayOptions(SelectedGameplayOptions Options) : GameplayOptionsChoice
{
    internal override SelectedGameplayOptions StartingOptions => Options;
}
