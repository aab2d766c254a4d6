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
        public sealed record DashOntoScreen : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.CurveTowardMotherBrainHead : the baby curves toward the Mother Brain head.
        /// </summary>
        public sealed record CurveTowardMotherBrainHead : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.GetRightUpInMotherBrainsFace : the baby moves right up to Mother Brain's face.
        /// </summary>
        public sealed record GetRightUpInMotherBrainsFace : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LatchOntoMotherBrain : the baby latches onto Mother Brain.
        /// </summary>
        public sealed record LatchOntoMotherBrain : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.SetMotherBrainToStumbleBack : Mother Brain is set to stumble back.
        /// </summary>
        public sealed record SetMotherBrainToStumbleBack : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.ActivateRainbowBeamAndMotherBrainBody : the rainbow beam and Mother Brain's body are activated.
        /// </summary>
        public sealed record ActivateRainbowBeamAndMotherBrainBody : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.WaitForMotherBrainToTurnToCorpse : wait until Mother Brain has turned into a corpse.
        /// </summary>
        public sealed record WaitForMotherBrainToTurnToCorpse : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.StopDraining : the baby stops draining.
        /// </summary>
        public sealed record StopDraining : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LetGoAndSpawnDustClouds : the baby lets go and dust clouds spawn.
        /// </summary>
        public sealed record LetGoAndSpawnDustClouds : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToTheCeiling : the baby flies up to the ceiling.
        /// </summary>
        public sealed record MoveToTheCeiling : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToSamus : the baby flies to Samus.
        /// </summary>
        public sealed record MoveToSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LatchOntoSamus : the baby latches onto Samus.
        /// </summary>
        public sealed record LatchOntoSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.HealSamusToFullHealth : the baby heals Samus to full health.
        /// </summary>
        public sealed record HealSamusToFullHealth : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.IdleUntilNoHealth : idle until no health is left.
        /// </summary>
        public sealed record IdleUntilNoHealth : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.ReleaseSamus : the baby releases Samus.
        /// </summary>
        public sealed record ReleaseSamus : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.StareDownMotherBrain : the baby stares down Mother Brain.
        /// </summary>
        public sealed record StareDownMotherBrain : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FlyToRightEdge : the baby flies to the right edge.
        /// </summary>
        public sealed record FlyToRightEdge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.MoveToFinalChargeStart : the baby moves to where the final charge starts.
        /// </summary>
        public sealed record MoveToFinalChargeStart : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.InitiateFinalCharge : the baby initiates the final charge.
        /// </summary>
        public sealed record InitiateFinalCharge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FinalCharge : the baby's final charge.
        /// </summary>
        public sealed record FinalCharge : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.TakeFinalBlow : the baby takes the final blow.
        /// </summary>
        public sealed record TakeFinalBlow : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PlaySamusTheme : Samus's theme plays.
        /// </summary>
        public sealed record PlaySamusTheme : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PrepareSamusForHyperBeam : Samus is prepared for the hyper beam.
        /// </summary>
        public sealed record PrepareSamusForHyperBeam : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.DeathSequence : the death sequence.
        /// </summary>
        public sealed record DeathSequence : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.PauseAfterFade : a pause after the fade.
        /// </summary>
        public sealed record PauseAfterFade : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.LetSamusRainbowSomeMore : the rainbow beam goes on a while longer.
        /// </summary>
        public sealed record LetSamusRainbowSomeMore : Flying;

        /// <summary>
        /// SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying.FinalCutscene : the final cutscene.
        /// </summary>
        public sealed record FinalCutscene : Flying;
    }
}
