using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Torizo;

///<summary>
///Defines behavior for the bomb variant of the boss.
///</summary>
[StateGraph]
internal sealed partial class BombTorizoVariant():TorizoVariant(TorizoInitializationDefinitions.Bomb, TorizoWalkerDefinitions.BombTorizo, TorizoDeathDefinitions.BombTorizoArena, EncounterArtwork.BombTorizo, TorizoLookKind.BombStatue, null, 5){
	/// <summary>
	/// The bomb variant has no walk-on continuation after landing.
	/// </summary>
	/// <param name="alternate">
	/// The alternative animation the walk-on may continue with.
	/// </param>
	internal override AnimationContinuation<TorizoBodySegment>?WalkOnFromLanding(TorizoAnimation alternate)=>null;
}
