/*
 * Holds the fixed data that the Ceres destruction and Zebes reveal animations are built from: the
 * order in which each animation spawns its actors, the lookup from star quarter to sheet, the
 * star-field slide acceleration, and complete definitions for the planet, title and subtitle.
 * CeresDestructionActors.ZebesActor returns the planet, title and subtitle definitions as they
 * stand. It builds each star quarter from StarSheets, StarFieldSlideAcceleration and
 * SceneCompletingStars. __StateRegister records the role enums, the spawn lists and the sheet map
 * with a state graph registry.
 */
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// One actor of the destruction or reveal animation: its animation, colouring,
/// horizontal motion, optional slide acceleration and drawing flags.
/// </summary>
internal readonly partial record struct CeresDestructionActorDefinition(
	CeresAnimation Animation,
	CeresSpriteColouring Colouring,
	SignedSixteenSixteen HorizontalDelta,
	bool DriftsRoundLoop,
	SignedEightEight? SlideAcceleration,
	bool CompletesScene,
	bool DrawnLast);

/// <summary>
/// The spawn orders of the destruction and reveal animations and the fixed
/// definitions of the reveal's planet, title and subtitle.
/// </summary>
[StateGraph]
internal static partial class CeresDestructionActorDefinitions
{
	/// <summary>
	/// The role whose slide completes the reveal the title waits for.
	/// </summary>
	internal const ZebesRevealActorRole SceneCompletingStars =
		ZebesRevealActorRole.StarsLowerRight;

	/// <summary>
	/// Three entries, one for each destruction role; the enum's alias names refer to these same
	/// three values.
	/// </summary>
	internal static IReadOnlyList<CeresDestructionActorRole> DestructionSpawnOrder { get; } =
	[
		CeresDestructionActorRole.LargeAsteroids,
		CeresDestructionActorRole.SmallAsteroids,
		CeresDestructionActorRole.Vortex
	];

	/// <summary>
	/// JapaneseSubtitle is not in this list, so walking this order never spawns it.
	/// StarsLowerRight, the scene-completing quarter, comes just before Title.
	/// </summary>
	internal static IReadOnlyList<ZebesRevealActorRole> RevealSpawnOrder { get; } =
	[
		ZebesRevealActorRole.Planet,
		ZebesRevealActorRole.StarsUpperLeft,
		ZebesRevealActorRole.StarsUpperRight,
		ZebesRevealActorRole.StarsLowerLeft,
		ZebesRevealActorRole.StarsLowerRight,
		ZebesRevealActorRole.Title
	];

	/// <summary>
	/// The four quarter-field sheets in buffer order.
	/// </summary>
	internal static IReadOnlyDictionary<ZebesRevealActorRole, CeresAnimation> StarSheets { get; } =
		new Dictionary<ZebesRevealActorRole, CeresAnimation>
		{
			[ZebesRevealActorRole.StarsUpperLeft] = CeresAnimation.ZebesStarsUpperLeft,
			[ZebesRevealActorRole.StarsUpperRight] = CeresAnimation.ZebesStarsUpperRight,
			[ZebesRevealActorRole.StarsLowerLeft] = CeresAnimation.ZebesStarsLowerLeft,
			[ZebesRevealActorRole.StarsLowerRight] = CeresAnimation.ZebesStarsLowerRight
		};

	/// <summary>
	/// FromPixelFraction(1, 8) is an eighth of a pixel, half the planet's 1/4; ZebesStars gives it
	/// to all four star quarters alike.
	/// </summary>
	internal static readonly SignedEightEight StarFieldSlideAcceleration =
		SignedEightEight.FromPixelFraction(1, 8);

	/// <summary>
	/// Each read builds a new definition. The planet is the only one of these three fixed
	/// definitions that slides.
	/// </summary>
	internal static CeresDestructionActorDefinition ZebesPlanet =>
		new(
			Animation: CeresAnimation.ZebesPlanet,
			Colouring: CeresSpriteColouring.Zebes,
			HorizontalDelta: SignedSixteenSixteen.Zero,
			DriftsRoundLoop: false,
			SlideAcceleration: SignedEightEight.FromPixelFraction(1, 4),
			CompletesScene: false,
			DrawnLast: false);

	/// <summary>
	/// Title and subtitle share their colouring and differ only in animation; neither moves, slides
	/// or completes the scene.
	/// </summary>
	internal static CeresDestructionActorDefinition ZebesTitle =>
		new(
			Animation: CeresAnimation.ZebesTitle,
			Colouring: CeresSpriteColouring.ZebesTitle,
			HorizontalDelta: SignedSixteenSixteen.Zero,
			DriftsRoundLoop: false,
			SlideAcceleration: null,
			CompletesScene: false,
			DrawnLast: false);

	internal static CeresDestructionActorDefinition ZebesSubtitle =>
		new(
			Animation: CeresAnimation.ZebesJapaneseTitle,
			Colouring: CeresSpriteColouring.ZebesTitle,
			HorizontalDelta: SignedSixteenSixteen.Zero,
			DriftsRoundLoop: false,
			SlideAcceleration: null,
			CompletesScene: false,
			DrawnLast: false);

	[StateGraphRegistrar]
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, nothing below is named, registered or catalogued.
		if (!__registry.Begin(typeof(CeresDestructionActorDefinitions)))
		{
			return;
		}

		__registry.Name(
			typeof(CeresDestructionActorDefinitions),
			new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinitions"));
		__registry.Enum<CeresDestructionActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole"));
		__registry.Sequence<CeresDestructionActorRole>();
		__registry.Enum<ZebesRevealActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole"));
		__registry.Sequence<ZebesRevealActorRole>();
		__registry.Enum<CeresAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation"));
		// Registers the dictionary shape used by StarSheets, with the same key and value types
		// that the catalog below exposes.
		__registry.Map<ZebesRevealActorRole, CeresAnimation>();
		// Catalog members are lambdas, so each property is read only when the registry invokes
		// them. The constants and the fixed actor definitions are left out of the catalog.
		__registry.Catalog(
			typeof(CeresDestructionActorDefinitions),
			new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinitions"),
			new StateGraphCatalogMember("DestructionSpawnOrder", static () => DestructionSpawnOrder),
			new StateGraphCatalogMember("RevealSpawnOrder", static () => RevealSpawnOrder),
			new StateGraphCatalogMember("StarSheets", static () => StarSheets));
	}
}
