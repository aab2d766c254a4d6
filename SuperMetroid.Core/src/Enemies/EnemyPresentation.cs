using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

// What the room's monsters look like, and how their pictures reach a frame. The population is
// drawn when the room is loaded (DrawPopulation); the backgrounds are bound afterwards
// (BindBackgrounds). The sheets themselves come from the enemy session.
internal sealed partial class EnemyPresentation : IStateGraphNode {
	private readonly EnemySession _session;

	/// <summary>
	/// A null session, looks or fade count is rejected here, so later members use them without
	/// checks.
	/// </summary>
	internal EnemyPresentation(EnemySession session, EncounterLooks looks, SharedFadeStepCount fadeStepCount) {
		this._session = Ensure.NotNull(session, nameof(session));

		this.Looks = Ensure.NotNull(looks, nameof(looks));
		this.FadeStepCount = Ensure.NotNull(fadeStepCount, nameof(fadeStepCount));
	}

	internal RoomEnemyPopulationDefinition? DrawnPopulation { get; set; }

	internal void DrawPopulation(RoomEnemyPopulationDefinition population) {
		this.DrawnPopulation = Ensure.NotNull(population, nameof(population));
	}

	/// <summary>
	/// Before any population is drawn, pictures come from the standard sheets. Once one is drawn,
	/// they come from that population's sheets.
	/// </summary>
	internal PopulationArtwork Artwork => this.DrawnPopulation is { } body ? this.Sheets.For(body) : this.Sheets.Standard;

	private RoomAppearance? _appearance;

	internal RoomAppearance Appearance {
		// Reading this before BindBackgrounds throws rather than yielding null, so the room must
		// be bound first.
		get => this._appearance ?? throw new InvalidOperationException("Enemy presentation has no bound room appearance; the room must be bound first.");
		private set => this._appearance = value;
	}

	internal void BindBackgrounds(RoomAppearance appearance) {
		this.Appearance = Ensure.NotNull(appearance, nameof(appearance));
	}

	// Which boss body the room drew.
	internal IBossBodyDisplay? BossBodyDisplay { get; private set; }

	internal void AttachBossBody(IBossBodyDisplay display) {
		this.BossBodyDisplay = Ensure.NotNull(display, nameof(display));
	}

	internal BossShadings BossShadings { get; } = new();

	internal EncounterLooks Looks { get; }

	internal void ShowLook(EncounterLook look) => this.Looks.Show(look);

	public SharedFadeStepCount FadeStepCount { get; }

	private IEnemySheetSource Sheets => this._session.Sheets;

	// A monster's picture from its own sheet, added to the frame's sprites.
	internal void PublishSheetFrame(SpriteFrameBuffer sprites, SpriteSource source, EnemySheetDraw draw) {
		(var enemy, var graphic, var position) = draw;
		// A draw without its own shading uses the standard one.
		var shading = draw.Shading ?? PictureShading.Standard;
		var variant = this.Artwork.Enemy(enemy);
		var sheet = variant.Sheet;
		// The frame name is rewritten by the current look of each encounter that changes it, so a
		// ShowLook shows on the next publish.
		var frame = this.Picture(graphic, variant.ChangingEncounters(graphic));

		// A frame the sheet marks as showing nothing adds no sprite at all.
		if (sheet.ShowsNothing(frame))
			return;

		var image = sheet.Frame(frame);
		sprites.Add(new ImageSpriteDraw(source, image, position, SpriteMirror.None) { Shading = shading,
				CorpseRot = CorpseRot(variant.CorpsePlacement(frame), draw.RotRows, image), Depth = draw.Depth });
	}

	// An artwork not drawn from a monster's sheet: a shot, a pickup, any of an effect's pictures.
	internal void PublishSpawnedFrame(SpriteFrameBuffer sprites, SpriteSource source, string frame,
			Offset16<ScreenPixels> origin, SpriteGraphics graphics, CorpseRotRows? rows = null,
			ActorLayering layering = ActorLayering.InDrawOrder, bool translucent = false) {
		// Spawned artwork is chosen by the graphics' owner, not by the source that publishes it.
		var variant = this.Artwork.Spawned(graphics.Owner);
		var sheet = variant.Sheet;

		var name = this.Picture(frame, variant.ChangingEncounters(frame));

		if (sheet.ShowsNothing(name))
			return;

		var image = sheet.Frame(name);

		sprites.Add(new ImageSpriteDraw(source, image, origin, SpriteMirror.None) { Shading = graphics.Shading,
				CorpseRot = CorpseRot(variant.CorpsePlacement(name), rows, image), Translucent = translucent },
			layering);
	}

	// What a rot does to a picture drawn from a sheet — none unless the picture has a corpse
	// placement and rot rows are given.
	private static CorpseRotPicture? CorpseRot(CorpsePicturePlacement? placement, CorpseRotRows? rows, SpriteSheetFrame image) =>
		placement is { } hereabouts && rows is { } rot ? CorpseRotDrawing.Picture(hereabouts, rot, image.Size) : null;

	private string Picture(string frame, IReadOnlyList<EncounterArtwork> encounters) =>
		EncounterLook.PictureName(frame, encounters.Select(this.Looks.Current));

	// A shot or an effect drawn from the monsters' sheet.
	internal void PublishEncounterFrame(SpriteFrameBuffer sprites, SpriteSource source, EnemyFrameId frame,
			Offset16<ScreenPixels> origin, PictureShading shading, CorpseRotRows? rows = null,
			ActorLayering layering = ActorLayering.InDrawOrder) =>
		this.PublishSpawnedFrame(sprites, source, EnemySheetDefinitions.EncounterFrameName(frame), origin,
				SpriteGraphics.SharedIn(shading), rows, layering);

	/// <summary>
	/// Takes the frame name as it is. Encounter looks are not applied here, unlike in the publish
	/// methods.
	/// </summary>
	internal SpriteSheetFrame SheetPicture(EnemyDefinitionId enemy, EnemyFrameId frame) =>
		this.Artwork.Enemy(enemy).Sheet.Frame(EnemySheetDefinitions.FrameName(frame));

	internal bool SheetHolds(EnemyDefinitionId enemy, PictureShade shade) =>
		this.Artwork.Enemy(enemy).Sheet.Image.Shades.ContainsKey(shade);
}
