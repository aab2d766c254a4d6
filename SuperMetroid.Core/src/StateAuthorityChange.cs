namespace SuperMetroid.Core;

/// <summary>
/// What a change to a state-graph authority needs.
/// </summary>
public enum StateAuthorityChange
{
    ContractReviewRequired,
}
