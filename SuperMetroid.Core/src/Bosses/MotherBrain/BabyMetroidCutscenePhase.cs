namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase : a phase of the baby metroid's cutscene in the Mother Brain fight.
/// </summary>
public abstract partial record BabyMetroidCutscenePhase
{
    /// <summary>
    /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying : the phases in which the baby flies around the room.
    /// </summary>
    public abstract partial record Flying : BabyMetroidCutscenePhase
    {
        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.DashOntoScreen : the baby dashes onto the screen.
        /// </summary>
        public sealed partial record DashOntoScreen : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.CurveTowardMotherBrainHead : the baby curves toward the Mother Brain head.
        /// </summary>
        public sealed partial record CurveTowardMotherBrainHead : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.GetRightUpInMotherBrainsFace : the baby moves right up to Mother Brain's face.
        /// </summary>
        public sealed partial record GetRightUpInMotherBrainsFace : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LatchOntoMotherBrain : the baby latches onto Mother Brain.
        /// </summary>
        public sealed partial record LatchOntoMotherBrain : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.SetMotherBrainToStumbleBack : Mother Brain is set to stumble back.
        /// </summary>
        public sealed partial record SetMotherBrainToStumbleBack : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.ActivateRainbowBeamAndMotherBrainBody : the rainbow beam and Mother Brain's body are activated.
        /// </summary>
        public sealed partial record ActivateRainbowBeamAndMotherBrainBody : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.WaitForMotherBrainToTurnToCorpse : wait until Mother Brain has turned into a corpse.
        /// </summary>
        public sealed partial record WaitForMotherBrainToTurnToCorpse : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.StopDraining : the baby stops draining.
        /// </summary>
        public sealed partial record StopDraining : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LetGoAndSpawnDustClouds : the baby lets go and dust clouds spawn.
        /// </summary>
        public sealed partial record LetGoAndSpawnDustClouds : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToTheCeiling : the baby flies up to the ceiling.
        /// </summary>
        public sealed partial record MoveToTheCeiling : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToSamus : the baby flies to Samus.
        /// </summary>
        public sealed partial record MoveToSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LatchOntoSamus : the baby latches onto Samus.
        /// </summary>
        public sealed partial record LatchOntoSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.HealSamusToFullHealth : the baby heals Samus to full health.
        /// </summary>
        public sealed partial record HealSamusToFullHealth : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.IdleUntilNoHealth : idle until no health is left.
        /// </summary>
        public sealed partial record IdleUntilNoHealth : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.ReleaseSamus : the baby releases Samus.
        /// </summary>
        public sealed partial record ReleaseSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.StareDownMotherBrain : the baby stares down Mother Brain.
        /// </summary>
        public sealed partial record StareDownMotherBrain : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FlyToRightEdge : the baby flies to the right edge.
        /// </summary>
        public sealed partial record FlyToRightEdge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToFinalChargeStart : the baby moves to where the final charge starts.
        /// </summary>
        public sealed partial record MoveToFinalChargeStart : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.InitiateFinalCharge : the baby initiates the final charge.
        /// </summary>
        public sealed partial record InitiateFinalCharge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FinalCharge : the baby's final charge.
        /// </summary>
        public sealed partial record FinalCharge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.TakeFinalBlow : the baby takes the final blow.
        /// </summary>
        public sealed partial record TakeFinalBlow : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PlaySamusTheme : Samus's theme plays.
        /// </summary>
        public sealed partial record PlaySamusTheme : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PrepareSamusForHyperBeam : Samus is prepared for the hyper beam.
        /// </summary>
        public sealed partial record PrepareSamusForHyperBeam : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.DeathSequence : the death sequence.
        /// </summary>
        public sealed partial record DeathSequence : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PauseAfterFade : a pause after the fade.
        /// </summary>
        public sealed partial record PauseAfterFade : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LetSamusRainbowSomeMore : the rainbow beam goes on a while longer.
        /// </summary>
        public sealed partial record LetSamusRainbowSomeMore : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FinalCutscene : the final cutscene.
        /// </summary>
        public sealed partial record FinalCutscene : Flying;
    }
}
