namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A shinespark crash echo flying off after its release.
/// </summary>
internal sealed partial class ShinesparkEchoFlight : SamusStatefulShotBehavior<ShinesparkEchoShotState>
{
    /// <summary>
    /// The echo spreads out from Samus each update until it leaves the camera.
    /// </summary>
    internal override void Run(SamusShotUpdate update, ShinesparkEchoShotState state) =>
        update.Shots.Shinespark.StepShinesparkEcho(update.Samus, update.Held, state, update.Camera);
}
