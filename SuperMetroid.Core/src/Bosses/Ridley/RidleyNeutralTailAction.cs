using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Bosses.Ridley
{
	///<summary>
	///Neutral-tail script:
	///- open the unseeded $5E bank;
	///- hover Samus 60 pixels above her at $14-150=$D2;
	///- release attacks at update 90, above 60-update lockouts;
	///- attack 150-pixel Samus until distance 40, then return at update 300.
	///</summary>
	[StateGraph]
	internal sealed partial class RidleyNeutralTailAction : RidleySteeredTailAction
	{
		/// <summary>
		/// Passes the name "Neutral" to the base, and Steer hands all work to the tail's
		/// SteerNeutralTail after checking that the tail is not null.
		/// </summary>
		public RidleyNeutralTailAction() : base("Neutral")
		{
		}

		///<summary>Branch groups at 3958 (after $14bit5), 39B2 (30/60), 39D2 (90/60+), and 39E3.</summary>
		internal override void Steer(
			RidleyTail tail,
			RoomEnemyPlace place,
			RidleyEncounterState state,
			SamusState samus,
			SamusProjectileSystem samusProjectiles) =>
			Ensure.NotNull(tail, nameof(tail)).SteerNeutralTail(
				place,
				state,
				samus,
				samusProjectiles);
	}
}
