using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary> Describes a single striding step: a foot, the frame poses, and the wait paces. </summary>
[StateGraph]
[StateGraphCatalog]
	internal sealed partial record TorizoStride
	{
		/// <summary>
		/// All five frame arguments share one type, so a swapped pair still compiles. Pass them in
		/// phase order: lifting, swinging, reaching, planting, planted.
		/// </summary>
		public TorizoStride(HorizontalDirection Foot, EnemyFrameId Lifting, EnemyFrameId Swinging, EnemyFrameId Reaching, EnemyFrameId Planting, EnemyFrameId Planted, TorizoStridePaces Paces)
        {
		    // The parameters carry the property names, so `this.` is what reaches each property.
		    // Without it, each value would be assigned to itself and the property would stay at
		    // its default.
		    this.Foot = Foot;
		    this.Lifting = Lifting;
		    this.Swinging = Swinging;
		    this.Reaching = Reaching;
		    this.Planting = Planting;
		    this.Planted = Planted;
		    this.Paces = Paces;
        }
        /// <summary> The foot this step lifts and plants. </summary>
		public HorizontalDirection Foot { get; init; }

        /// <summary> The frame shown while lifting the foot. </summary>
		public EnemyFrameId Lifting { get; init; }

        /// <summary> The frame shown while swinging the foot forward. </summary>
		public EnemyFrameId Swinging { get; init; }

        /// <summary> The frame shown while reaching for the ground. </summary>
		public EnemyFrameId Reaching { get; init; }

        /// <summary> The frame shown while planting the foot. </summary>
		public EnemyFrameId Planting { get; init; }

        /// <summary> The frame shown once planted. </summary>
		public EnemyFrameId Planted { get; init; }

        /// <summary> The wait paces taken within this step. </summary>
		public TorizoStridePaces Paces { get; init; }
	}

/// <summary> Defines the authored Torizo stride catalog members. </summary>
[StateGraphCatalog]
internal static partial class TorizoStrideDefinitions
{
    /// <summary> The wait paces for the step led by the opposite leg from the one that wakes the body. </summary>
    internal static TorizoStridePaces FarLeg { get; } = new(0, 5, 19, 16, 7);

    /// <summary> The wait paces for the step led by the same leg that wakes the body. </summary>
    internal static TorizoStridePaces NearLeg { get; } = new(0, 7, 17, 18, 5);
}
