namespace SuperMetroid.Core.Samus.Poses;

internal enum SamusPostureTransitionAdmission
{
    /// <summary>
    /// An unset value reads as AlwaysAdmits, not NeverAdmits.
    /// </summary>
    AlwaysAdmits,
    NeverAdmits,
    CrouchOrStandAdmits,
    MorphKeepsCharge,
    AnsweredBeyondTransitions
}
