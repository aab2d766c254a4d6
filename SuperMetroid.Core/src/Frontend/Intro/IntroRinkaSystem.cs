/*
 * Runs the intro's rinka barrage: a queue of launch waves is released one pair at a time on a
 * frame countdown, and each frame every live rinka is flown, then has its sprite stepped. A rinka
 * stays still until its sprite raises the StartMoving cue. After that it drifts each frame by its
 * sideways drift plus a fixed downward drift. Its flight kind then decides whether it knocks Samus
 * back or is deleted at the screen's top or bottom band. Rinka whose sprite is no longer active
 * are dropped at the end of each Step.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;
/// <summary>Barrage rinka launched in timed pairs; each either strikes Samus or drifts off screen.</summary>
internal sealed partial class IntroRinkaSystem : IStateGraphNode
{
	internal readonly List<IntroRinka> rinkas = [];
	/// <summary>
	/// Each dequeue launches one pair, and the wave left at the head supplies the wait before the
	/// next pair.
	/// </summary>
	private readonly Queue<IntroRinkaLaunchWave> waves = new(IntroRinkaDefinitions.Launches);
	private UpdateCountdown launchWait = UpdateCountdown.Lasting(IntroRinkaDefinitions.Launches[0].Wait);

	/// <summary>Start the next pair once `Wait` frames have elapsed; hold each rinka still until its sprite cues it to start moving.</summary>
	public void Step(Samus.SamusState samus, bool motherBrainExploding)
	{
		Ensure.NotNull(samus);
		// The `&&` short-circuits, so the countdown only ticks while waves remain; once the last
		// pair has launched, TryPeek fails and the countdown is never re-armed.
		if (waves.Count > 0 && launchWait.Count())
		{
			Spawn(waves.Dequeue().Pair);
			if (waves.TryPeek(out IntroRinkaLaunchWave next))
				launchWait = UpdateCountdown.Lasting(next.Wait);
		}
		// Flying comes before the sprite step, so a rinka deleted by Fly gets no animation step
		// and is pruned below.
		foreach (IntroRinka rinka in rinkas)
		{
			Fly(rinka, samus, motherBrainExploding);
			if (rinka.Sprite.IsActive)
				rinka.Sprite.Step(cue => HandleRinkaCue(rinka, cue));
		}
		rinkas.RemoveAll(rinka => rinka.Sprite.IsActive == false);
	}

	/// <summary>Draws every live rinka with the installed cinematic art.</summary>
	public void Draw(ScreenSprites screenSprites, IIntroCinematicSpritePresentation installedArt)
	{
		foreach (IntroRinka rinka in rinkas)
			CinematicPoseActors.Draw(rinka.Sprite, screenSprites, installedArt);
	}

	private static readonly IdentityTable<IntroRinkaCue, Action<IntroRinka>> HandleRinkaCueForIntroRinkaCue = new IdentityTable<IntroRinkaCue, Action<IntroRinka>>(new Dictionary<IntroRinkaCue, Action<IntroRinka>>
	{
		[IntroRinkaCue.StartMoving] = static rinka => rinka.StartMoving()
	});
	/// <summary>
	/// Only StartMoving has an entry in the table.
	/// </summary>
	private static void HandleRinkaCue(IntroRinka rinka, IntroRinkaCue cue) => HandleRinkaCueForIntroRinkaCue[cue](rinka);

	private void Spawn(IReadOnlyList<IntroRinkaLaunch> pair)
	{
		foreach (IntroRinkaLaunch lead in pair)
			rinkas.Add(new IntroRinka(lead));
	}

	private static readonly IdentityTable<IntroRinkaFlight, Action<IntroRinka, Samus.SamusState, bool, CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue>>> FlyForIntroRinkaFlight = new IdentityTable<IntroRinkaFlight, Action<IntroRinka, Samus.SamusState, bool, CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue>>>(new Dictionary<IntroRinkaFlight, Action<IntroRinka, Samus.SamusState, bool, CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue>>>
	{
		[IntroRinkaFlight.StrikesSamus] = static (rinka, samus, motherBrainExploding, sprite) =>
		{
			sprite.Position = Drifted(sprite.Position, rinka.Drift);
			const int visibleOffsetX = 8;
			// Example: with Samus at X 100, the threshold is 95, and a rinka at screen X 86 (86 +
			// 8 = 94) is still on its way; at X 87 it strikes.
			if (sprite.ScreenPlace.X + visibleOffsetX < samus.Position.X.Whole - 5)
			{
				// Mother Brain's explosion removes a rinka that has not yet reached Samus.
				if (motherBrainExploding)
					sprite.Delete();
				return;
			}
			samus.RequestKnockback(11, 11, KnockbackHorizontalDirection.Right);
			sprite.Delete();
		},
		[IntroRinkaFlight.MissesSamus] = static (rinka, _, motherBrainExploding, sprite) =>
		{
			sprite.Position = Drifted(sprite.Position, rinka.Drift);
			int foot = sprite.ScreenPlace.Y;
			// Screen rows 16 through 207 are the band a missing rinka may stay in.
			if (foot is < 16 or >= 208 || motherBrainExploding)
				sprite.Delete();
		}
	});

	private static void Fly(IntroRinka rinka, Samus.SamusState samus, bool motherBrainExploding)
	{
		CinematicActor<IntroRinkaAnimation, CinematicSpritePose, IntroRinkaCue> sprite = rinka.Sprite;
		if (rinka.IsMoving == false)
			return;
		FlyForIntroRinkaFlight[rinka.Flight](rinka, samus, motherBrainExploding, sprite);
	}

	/// <summary>
	/// Only X uses the rinka's own drift; every rinka falls by the same DownwardDrift.
	/// </summary>
	private static FixedVector<ScreenPixels> Drifted(FixedVector<ScreenPixels> position, SignedSixteenSixteen sideways) =>
		new(position.X + sideways, position.Y + IntroRinkaDefinitions.DownwardDrift);
}
