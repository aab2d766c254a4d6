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
    AnsweredBeyondTransitions,

    /// <summary>The extraction's name: the answer beyond the transitions comes from the cartridge's table.</summary>
    CartridgeTable = AnsweredBeyondTransitions,
}
