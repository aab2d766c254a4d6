using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The actors of the destruction animation.
/// </summary>
public enum CeresDestructionActorRole
{
	/// <summary>
	/// A new role needs a key in CeresDestructionActorRoleKeys.Installed and an arm in
	/// InitialActor, which throws for any unhandled value.
	/// </summary>
	LargeAsteroids,
	SmallAsteroids,
	Vortex,

	/// <summary>The cartridge placement tables' names for the same three actors, in order.</summary>
	FloorFlash = LargeAsteroids,
	LightRay = SmallAsteroids,
	WingBackground = Vortex
}

/// <summary>
/// The stable key for each destruction actor role.
/// </summary>
internal static partial class CeresDestructionActorRoleKeys
{
	/// <summary>
	/// These strings, not the enum values, are what the JSON converter reads and writes. Keep each
	/// one unchanged if a member is renamed or reordered, or data already written will no longer
	/// match.
	/// </summary>
	internal static InstalledKeys<CeresDestructionActorRole> Installed { get; } =
		new(new Dictionary<CeresDestructionActorRole, string>
		{
			[CeresDestructionActorRole.LargeAsteroids] = "LargeAsteroids",
			[CeresDestructionActorRole.SmallAsteroids] = "SmallAsteroids",
			[CeresDestructionActorRole.Vortex] = "Vortex"
		});

	[StateGraphRegistrar]
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(CeresDestructionActorRoleKeys)))
		{
			return;
		}

		__registry.Name(
			typeof(CeresDestructionActorRoleKeys),
			new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleKeys"));
		__registry.Enum<CeresDestructionActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole"));
		// The key table's own type is registered along with the enum it maps.
		InstalledKeys<CeresDestructionActorRole>.__StateRegister(__registry);
		__registry.Catalog(
			typeof(CeresDestructionActorRoleKeys),
			new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleKeys"),
			new StateGraphCatalogMember("Installed", static () => Installed));
	}
}

/// <summary>
/// Reads and writes destruction actor roles by their installed keys.
/// </summary>
internal sealed partial class CeresDestructionActorRoleJsonConverter()
	: InstalledKeyJsonConverter<CeresDestructionActorRole>(
		CeresDestructionActorRoleKeys.Installed);

/// <summary>
/// Large asteroids swap only the animation. Small asteroids keep all rear-view motion but are drawn
/// last. The vortex is also drawn last and is held still with no round-loop drift.
/// </summary>
internal static partial class CeresDestructionActors
{
	/// <summary>
	/// Each destruction actor's seed state, adapted from the rear-view actor
	/// of the same role.
	/// </summary>
	public static CeresDestructionActorDefinition InitialActor(
		CeresDestructionActorRole role) => role switch
	{
		CeresDestructionActorRole.LargeAsteroids =>
			RearViewVariant(CeresRearViewActorRole.LargeAsteroids) with
			{
				Animation = CeresAnimation.DestructionLargeAsteroid
			},
		CeresDestructionActorRole.SmallAsteroids =>
			RearViewVariant(CeresRearViewActorRole.SmallAsteroids) with
			{
				DrawnLast = true
			},
		CeresDestructionActorRole.Vortex =>
			RearViewVariant(CeresRearViewActorRole.Vortex) with
			{
				HorizontalDelta = SignedSixteenSixteen.Zero,
				DriftsRoundLoop = false,
				DrawnLast = true
			},
		_ => throw new ArgumentOutOfRangeException(nameof(role))
	};

	/// <summary>
	/// A rear-view actor's artwork and motion, with no slide, no scene
	/// completion and no late drawing.
	/// </summary>
	private static CeresDestructionActorDefinition RearViewVariant(
		CeresRearViewActorRole role)
	{
		// Only the animation, colouring and horizontal motion carry over. Slide, scene completion
		// and late drawing start cleared, so InitialActor sets the ones it needs with `with`.
		var definition = CeresFlightActors.RearViewActor(role);
		return new(
			Animation: definition.Animation,
			Colouring: definition.Colouring,
			HorizontalDelta: definition.HorizontalDelta,
			DriftsRoundLoop: definition.DriftsRoundLoop,
			SlideAcceleration: null,
			CompletesScene: false,
			DrawnLast: false);
	}

	/// <summary>
	/// The definition of each actor of the planet reveal.
	/// </summary>
	public static CeresDestructionActorDefinition ZebesActor(ZebesRevealActorRole role) => role switch
	{
		ZebesRevealActorRole.Planet => CeresDestructionActorDefinitions.ZebesPlanet,
		ZebesRevealActorRole.StarsUpperLeft or ZebesRevealActorRole.StarsUpperRight
			or ZebesRevealActorRole.StarsLowerLeft or ZebesRevealActorRole.StarsLowerRight =>
			ZebesStars(role),
		ZebesRevealActorRole.Title => CeresDestructionActorDefinitions.ZebesTitle,
		ZebesRevealActorRole.JapaneseSubtitle => CeresDestructionActorDefinitions.ZebesSubtitle,
		_ => throw new ArgumentOutOfRangeException(nameof(role))
	};

	// A star quarter slides with the star-field acceleration; only the
	// scene-completing quarter ends the reveal.
	private static CeresDestructionActorDefinition ZebesStars(
		ZebesRevealActorRole quarter) =>
		new(
			Animation: CeresDestructionActorDefinitions.StarSheets[quarter],
			Colouring: CeresSpriteColouring.SpaceObjects,
			HorizontalDelta: SignedSixteenSixteen.Zero,
			DriftsRoundLoop: false,
			SlideAcceleration: CeresDestructionActorDefinitions.StarFieldSlideAcceleration,
			CompletesScene: quarter == CeresDestructionActorDefinitions.SceneCompletingStars,
			DrawnLast: false);
}
