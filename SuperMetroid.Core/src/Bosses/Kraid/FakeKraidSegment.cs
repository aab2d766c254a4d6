namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Fake Kraid's metered motions: a facing to open on, steps either way and a spit for each facing, and the choice of the next action.</summary>
internal enum FakeKraidSegment
{
    FacingLeft,
    FacingRight,
    StepForwardsFacingLeft,
    StepBackwardsFacingLeft,
    FireSpitFacingLeft,
    StepForwardsFacingRight,
    StepBackwardsFacingRight,
    FireSpitFacingRight,
    ChooseAction,
}
