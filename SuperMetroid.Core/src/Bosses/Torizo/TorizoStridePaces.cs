using System.Runtime.CompilerServices;
using SuperMetroid.Core;
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary> Describes the wait paces a stride takes at each of its milestones. </summary>
[StateGraph]
	internal sealed partial record TorizoStridePaces
	{
		/// <summary>
		/// The arguments fill the waits in phase order, so new(0, 5, 19, 16, 7) gives AfterLifting
		/// 0 through AfterPlanted 7. Both presets total 47, so either leg waits the same overall.
		/// </summary>
		public TorizoStridePaces(int AfterLifting, int AfterSwinging, int AfterReaching, int AfterPlanting, int AfterPlanted)
        {
		    // `this.` makes each assignment target the property rather than its same-named
		    // parameter.
		    this.AfterLifting = AfterLifting;
		    this.AfterSwinging = AfterSwinging;
		    this.AfterReaching = AfterReaching;
		    this.AfterPlanting = AfterPlanting;
		    this.AfterPlanted = AfterPlanted;
        }
        /// <summary> The wait paces taken after the foot has been lifted. </summary>
		public int AfterLifting { get; init; }

        /// <summary> The wait paces taken after the foot has been swung forward. </summary>
		public int AfterSwinging { get; init; }

        /// <summary> The wait paces taken after the foot reaches for the ground. </summary>
		public int AfterReaching { get; init; }

        /// <summary> The wait paces taken after the foot is planted. </summary>
		public int AfterPlanting { get; init; }

        /// <summary> The wait paces taken after the foot is fully planted. </summary>
		public int AfterPlanted { get; init; }
	}
