/*
 * Builds a content fingerprint string for each kind of installed artwork, exposed as a
 * ContentIdentity extension property on each type. Every property hands
 * SelectedPresentationHash.Create a label and a callback that appends labelled values in a fixed
 * order. Dictionaries are sorted by ordinal key or name first, so the result does not depend on
 * their enumeration order. Shared helpers append the same record for a sprite sheet, block inputs,
 * encounter changes and population choices wherever those appear. Composite identities nest other
 * identities by decoding the child's hex string back to bytes, so a change in any part changes
 * every identity that contains it.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Death;

namespace SuperMetroid.AssetExtraction;

[StateGraph]
internal static partial class InstalledArtworkContentIdentity
{
    /// <summary>
    /// Fixed order in which destruction actors are hashed. The hash follows this array, not the
    /// enum's values, so reordering its entries changes the identity even when every placement is
    /// unchanged.
    /// </summary>
    static readonly CeresDestructionActorRole[] DestructionRoleOrder = [.. Ensure.EveryMemberOnce([
        CeresDestructionActorRole.LargeAsteroids,
        CeresDestructionActorRole.SmallAsteroids,
        CeresDestructionActorRole.Vortex,
    ])];

    /// <summary>
    /// Hashing order for the rear-view flight actors. As with the destruction roles, a role's
    /// position in this array decides where its placement lands in the fingerprint.
    /// </summary>
    static readonly CeresRearViewActorRole[] RearViewRoleOrder = [.. Ensure.EveryMemberOnce([
        CeresRearViewActorRole.LargeAsteroids,
        CeresRearViewActorRole.StationUnderAttack,
        CeresRearViewActorRole.SmallAsteroids,
        CeresRearViewActorRole.Vortex,
        CeresRearViewActorRole.RearStars,
    ])];

    /// <summary>
    /// Hashing order for the reveal actors: the planet, then the four star corners, then the two
    /// title pictures.
    /// </summary>
    static readonly ZebesRevealActorRole[] RevealRoleOrder = [.. Ensure.EveryMemberOnce([
        ZebesRevealActorRole.Planet,
        ZebesRevealActorRole.StarsUpperLeft,
        ZebesRevealActorRole.StarsUpperRight,
        ZebesRevealActorRole.StarsLowerLeft,
        ZebesRevealActorRole.StarsLowerRight,
        ZebesRevealActorRole.Title,
        ZebesRevealActorRole.JapaneseSubtitle,
    ])];

    extension(InstalledEnemySheets installed)
    {
        // Hashes enemy artwork in four passes. These are each named variant with its sheet and
        // per-frame changes, then every sheet used by spawned objects, then each spawned variant's
        // frame mapping, and last the population choices. Ordinal comparison keeps culture
        // settings from changing the order.
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(InstalledEnemySheets),
            (SelectedPresentationHash content) =>
            {
                foreach ((string variant, EnemyArtworkVariant<SpriteSheet> artwork) in installed.variants.OrderBy(
                    static entry => entry.Key,
                    StringComparer.Ordinal))
                {
                    content.AppendName("variant", variant);
                    AppendIdentity(artwork.Sheet, content);
                    AppendChanges(content, artwork);
                }

                // A sheet can back several spawned variants. Distinct by reference hashes each
                // sheet object once, and sorting by image name gives the remaining sheets a stable
                // order.
                foreach (SpriteSheet sheet in installed.spawnedVariants.Values
                    .SelectMany(static variant => variant.Sheet.Sheets)
                    .Distinct<SpriteSheet>(ReferenceEqualityComparer.Instance)
                    .OrderBy(static sheet => sheet.Image.Name, StringComparer.Ordinal))
                {
                    AppendIdentity(sheet, content);
                }

                foreach ((string spawn, EnemyArtworkVariant<SpawnedObjectSheet> artwork) in installed.spawnedVariants.OrderBy(
                    static entry => entry.Key,
                    StringComparer.Ordinal))
                {
                    content.AppendName("spawned-variant", spawn);
                    // Only the name of the sheet holding each frame is recorded here. That sheet's
                    // pixels and frame geometry were already hashed in the pass above.
                    foreach ((string frame, SpriteSheetFrame source) in artwork.Sheet.frames.OrderBy(
                        static entry => entry.Key,
                        StringComparer.Ordinal))
                    {
                        content.AppendName("picture", frame);
                        content.AppendName("held on", source.Sheet.Name);
                    }

                    // Frames listed as empty are sorted and recorded by name only, since they
                    // carry no picture.
                    foreach (string blank in artwork.Sheet.empty.Order(StringComparer.Ordinal))
                    {
                        content.AppendName("shows nothing", blank);
                    }
                    AppendChanges(content, artwork);
                }

                // The standard population is always hashed first, under the name standard, ahead
                // of the sorted named populations.
                AppendArtwork(content, "standard", installed.Standard);
                foreach ((string population, PopulationArtwork variant) in installed.populations.OrderBy(
                    static entry => entry.Key,
                    StringComparer.Ordinal))
                {
                    AppendArtwork(content, population, variant);
                }
            });
    }

    extension(BossBodySheets bodies)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(BossBodySheets),
            (SelectedPresentationHash content) =>
            {
                // Enum.GetValues returns members sorted by underlying value, so adding or
                // renumbering a boss changes both the order and the hash.
                foreach (BossBodyOwner boss in Enum.GetValues<BossBodyOwner>())
                {
                    content.AppendName("boss", boss.ToString());
                    AppendIdentity(bodies.Of(boss).Sheet, content);
                }
            });
    }

    extension(InstalledSpriteSheets installed)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(InstalledSpriteSheets),
            (SelectedPresentationHash content) =>
            {
                // Sheets are hashed in the order SpriteSheetDefinitions.Sheets lists them, each
                // fetched through Get.
                foreach (SpriteSheetId id in SpriteSheetDefinitions.Sheets)
                {
                    AppendIdentity(installed.Get(id), content);
                }
            });
    }

    /// <summary>
    /// Records one sheet: the image name and size, the raw bytes of its pixel, recolour-region and
    /// blend arrays, the optional backdrop, its shades, then every frame's placement.
    /// MemoryMarshal.AsBytes views each array's memory as bytes, so a change in a single element
    /// alters the hash.
    /// </summary>
    internal static void AppendIdentity(this SpriteSheet sheet, SelectedPresentationHash content)
    {
        SpriteImage image = sheet.Image;
        content.AppendName("sheet", image.Name);
        content.Append("width", image.Size.X);
        content.Append("height", image.Size.Y);
        content.Append("pixels", MemoryMarshal.AsBytes(image.Pixels));
        content.Append("recolour regions", MemoryMarshal.AsBytes(image.RecolourRegions));
        content.Append("blend map", MemoryMarshal.AsBytes(image.Blending));
        // A sheet without a backdrop appends nothing here, so adding a backdrop changes the
        // sequence of entries and not only a value.
        if (image.Backdrop is { } backdrop)
        {
            AppendKey(content, "backdrop", backdrop);
        }

        // Shades are sorted by key, but substitutions within a shade stay in listed order, so
        // reordering them changes the hash. Blending is stored as 1 or 0.
        foreach ((PictureShade shade, PictureRecolouring recolouring) in image.Shades.OrderBy(
            static pair => pair.Key.Key,
            StringComparer.Ordinal))
        {
            content.AppendName("shade", shade.Key);
            content.Append("shade blends", recolouring.Blends ? 1 : 0);
            foreach (KeyedSubstitution substitution in recolouring.Substitutions)
            {
                AppendKey(content, "recolours", substitution.Replaced);
                content.AppendName("shows", InstalledColourText.Format(substitution.Shown));
            }
        }

        // Frames are visited in ordinal name order. A frame without a depth is written as none, so
        // it still contributes a fixed entry.
        foreach (string frame in sheet.FrameNames.Order(StringComparer.Ordinal))
        {
            SpriteSheetFrame part = sheet.Frame(frame);
            content.AppendName("frame", frame);
            content.Append("corner x", part.Corner.X);
            content.Append("corner y", part.Corner.Y);
            content.Append("width", part.Size.X);
            content.Append("height", part.Size.Y);
            content.Append("origin x", part.Origin.X);
            content.Append("origin y", part.Origin.Y);
            content.AppendName("depth", part.Depth?.ToString() ?? "none");
            content.Append("blends", part.Blends ? 1 : 0);
        }
    }

    /// <summary>
    /// Writes a colour key as two entries: its colour as formatted text under the label, and its
    /// region under the label with region appended, for example backdrop and backdrop region.
    /// </summary>
    static void AppendKey(
        SelectedPresentationHash content,
        string label,
        ColourKey key)
    {
        content.AppendName(label, InstalledColourText.Format(key.Colour));
        content.Append(label + " region", key.Region);
    }

    extension(InstalledRoomArtwork artwork)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(InstalledRoomArtwork),
            content =>
            {
                // Each tileset is keyed by RoomBlockSheet.NameOf, both for sorting and for the
                // recorded name. Both the rendered block sheet and the inputs that produced each
                // block are hashed.
                foreach ((TilesetDefinition tileset, RoomBlockSheet sheet) in artwork.Sheets.OrderBy(
                    static entry => RoomBlockSheet.NameOf(entry.Key),
                    StringComparer.Ordinal))
                {
                    content.AppendName("tileset", RoomBlockSheet.NameOf(tileset));
                    AppendIdentity(sheet.Sheet, content);
                    AppendIdentity(sheet.Inputs, content);
                }
                foreach ((string background, RoomBackgroundImage image) in artwork.Backgrounds.OrderBy(
                    static entry => entry.Key,
                    StringComparer.Ordinal))
                {
                    content.AppendName("background", background);
                    AppendIdentity(image.Sheet, content);
                    // Cells are hashed in the order the image lists them, each with its cell
                    // value, picture name and inputs.
                    foreach (RoomBackgroundCell cell in image.Cells)
                    {
                        content.Append("cell", cell.Cell);
                        content.AppendName("picture", cell.Picture);
                        AppendInputs(content, cell.Inputs);
                    }
                }
                // Floors, message boxes and HUD pictures are sorted by the Name on each value, not
                // by their dictionary keys.
                foreach (RoomFloorSheet floor in artwork.Floors.Values.OrderBy(
                    static floor => floor.Name,
                    StringComparer.Ordinal))
                {
                    content.AppendName("floor", floor.Name);
                    AppendIdentity(floor.Sheet, content);
                }

                foreach (MessageBoxSheet messages in artwork.MessageBoxes.Values.OrderBy(
                    static messages => messages.Name,
                    StringComparer.Ordinal))
                {
                    content.AppendName("messages", messages.Name);
                    AppendIdentity(messages.Sheet, content);
                }
                foreach (HudPictureSheet hud in artwork.HudPictures.Values.OrderBy(
                    static hud => hud.Name,
                    StringComparer.Ordinal))
                {
                    content.AppendName("hud", hud.Name);
                    AppendIdentity(hud.Sheet, content);
                }
                // Written pictures and FX overlay pictures are merged, sorted together by name and
                // recorded under the same written label. Each sheet is followed by its pictures'
                // inputs in ordinal order.
                foreach (WrittenPictureSheet pictures in artwork.Written.Values.Concat(artwork.FxOverlayPictures.Values).OrderBy(
                    static pictures => pictures.Name,
                    StringComparer.Ordinal))
                {
                    content.AppendName("written", pictures.Name);
                    AppendIdentity(pictures.Sheet, content);
                    foreach ((string picture, ImmutableArray<AppearanceInput> inputs) in pictures.inputs.OrderBy(
                        static entry => entry.Key,
                        StringComparer.Ordinal))
                    {
                        content.AppendName("picture", picture);
                        AppendInputs(content, inputs);
                    }
                }
            });
    }

    /// <summary>
    /// Writes the block count, then each block's input count before its tokens, which keeps block
    /// boundaries apart. For two blocks, [a, b] and [c] give inputs 2, a, b, inputs 1, c, while [a]
    /// and [b, c] give inputs 1, a, inputs 2, b, c.
    /// </summary>
    internal static void AppendIdentity(
        this RoomBlockAppearances appearances,
        SelectedPresentationHash content)
    {
        content.Append("blocks", appearances.Count);
        foreach (ImmutableArray<AppearanceInput> block in appearances.blocks)
        {
            content.Append("inputs", block.Length);
            foreach (AppearanceInput input in block)
            {
                content.AppendName("input", input.Token);
            }
        }
    }

    extension(RoomLevelArtworks artworks)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(RoomLevelArtworks),
            content =>
            {
                // Levels are ordered by name. The grid size is written before the foreground and
                // background appearances, so equal appearance lists at different sizes still hash
                // differently.
                foreach ((RoomLevelId level, RoomLevelArtwork artwork) in artworks.layouts.OrderBy(
                    static pair => pair.Key.Name,
                    StringComparer.Ordinal))
                {
                    content.AppendName("level", level.Name);
                    content.Append("width", artwork.Size.X);
                    content.Append("height", artwork.Size.Y);
                    SelectedPresentationHashAppearances.AppendAppearances(content, "foreground", artwork.Foreground.Span);
                    SelectedPresentationHashAppearances.AppendAppearances(content, "background", artwork.Background.Span);
                }
            });
    }

    extension(InstalledXrayOverlays overlays)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(InstalledXrayOverlays),
            content =>
            {
                // Tank blocks are looked up in TankDrawOrder sequence and hashed as one appearance
                // list before any room overlay.
                SelectedPresentationHashAppearances.AppendAppearances(
                    content,
                    "tank metatiles",
                    [.. XrayRevealVisualFiles.TankDrawOrder.Select(overlays.TankBlock)]);
                foreach ((XrayRoomOverlayDefinition room, XrayRoomOverlayVisual[] visuals) in overlays.rooms.OrderBy(
                    static pair => pair.Key.Name,
                    StringComparer.Ordinal))
                {
                    // Room names are hashed as raw UTF-8 bytes, and the tile count comes before
                    // the tiles.
                    content.Append("room overlay", Encoding.UTF8.GetBytes(room.Name));
                    content.Append("tiles", visuals.Length);
                    foreach (XrayRoomOverlayVisual visual in visuals)
                    {
                        content.Append("x", visual.Block.X);
                        content.Append("y", visual.Block.Y);
                        RoomBlockAppearance appearance = visual.Appearance;
                        // The span constructor takes a reference to a variable, so the appearance
                        // is first copied into a local and then wrapped as a one-element span.
                        SelectedPresentationHashAppearances.AppendAppearances(content, "block", new ReadOnlySpan<RoomBlockAppearance>(in appearance));
                    }
                }
            });
    }

    extension(InstalledXrayReveals reveals)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(InstalledXrayReveals),
            content =>
            {
                // Keys are ordered by their type's place in CollisionOrder, then by reaction text.
                // A missing reaction becomes the empty string, which sorts before any named
                // reaction and is recorded the same way.
                foreach ((XrayRevealVisualKey key, XrayRevealVisualBlocks blocks) in
                    reveals.blocks.OrderBy(
                        static entry => XrayRevealVisualFiles.CollisionOrder.PlaceOf(entry.Key.Type))
                        .ThenBy(
                            static entry => entry.Key.Reaction?.ToString() ?? string.Empty,
                            StringComparer.Ordinal))
                {
                    content.AppendName("kind", key.Type.ToString());
                    content.AppendName("reaction", key.Reaction?.ToString() ?? string.Empty);
                    content.Append("blocks", blocks.InReadingOrder.Count);
                    foreach (RoomCellPicture block in blocks.InReadingOrder)
                    {
                        content.Append("block", block.Block);
                    }
                }
                // The overlay identity is decoded from hex and hashed as bytes, so any overlay
                // change also changes the reveal identity.
                content.Append("overlays", Convert.FromHexString(reveals.Overlays.ContentIdentity));
            });
    }

    extension(SamusDeathSteps steps)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            nameof(SamusDeathSteps),
            content =>
            {
                // The death steps are hashed in a fixed order, each under its own label: the shade
                // of each explosion picture in listed order, then the colour of each whiteout shade.
                // Reordering these calls changes the fingerprint.
                foreach (SamusDeathExplosionFrame frame in SamusDeathSheetDefinitions.Explosion.Distinct())
                    content.Append("explosion shade", steps.ExplosionShade(frame).Step);
                // Whiteout colours follow SamusWhiteoutShade.All order, looked up through
                // WhiteoutColour and passed together in a single AppendColors call.
                content.AppendColors("whiteout",
                    [.. SamusWhiteoutShade.All.Select(steps.WhiteoutColour)]);
            });
    }

    extension(CeresDestructionActorPlacements placements)
    {
        public string ContentIdentity =>
            SelectedPresentationHash.Create(
                "CeresDestructionActorLayout",
                content =>
                {
                    // Writes the actor count, then each role's name as UTF-8 bytes followed by its
                    // position, in DestructionRoleOrder sequence. The indexer is asked for every
                    // role in the array.
                    CeresDestructionActorRole[] roles = DestructionRoleOrder;
                    content.Append("actors", roles.Length);
                    foreach (CeresDestructionActorRole role in roles)
                    {
                        CeresDestructionActorPlacement placement = placements[role];
                        content.Append("role", Encoding.UTF8.GetBytes(role.ToString()));
                        content.Append("x", placement.X);
                        content.Append("y", placement.Y);
                    }
                });
    }

    extension(CeresFlightActorPlacements placements)
    {
        public string ContentIdentity =>
            SelectedPresentationHash.Create(
                "CeresFlightActorLayout",
                content =>
                {
                    // Same layout as the destruction actors, walking RearViewRoleOrder against the
                    // flight placements.
                    CeresRearViewActorRole[] roles = RearViewRoleOrder;
                    content.Append("actors", roles.Length);
                    foreach (CeresRearViewActorRole role in roles)
                    {
                        CeresFlightActorPlacement placement = placements[role];
                        content.Append("role", Encoding.UTF8.GetBytes(role.ToString()));
                        content.Append("x", placement.X);
                        content.Append("y", placement.Y);
                    }
                });
    }

    extension(CeresRevealActorPlacements placements)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            "CeresRevealActorLayout",
            content =>
            {
                // Same layout again, walking RevealRoleOrder against the reveal placements.
                ZebesRevealActorRole[] roles = RevealRoleOrder;
                    content.Append("actors", roles.Length);
                    foreach (ZebesRevealActorRole role in roles)
                    {
                        CeresRevealActorPlacement placement = placements[role];
                        content.Append("role", Encoding.UTF8.GetBytes(role.ToString()));
                        content.Append("x", placement.X);
                        content.Append("y", placement.Y);
                    }
            });
    }

    extension(CeresFlightArtwork flight)
    {
        // Combines the backdrop colour with the actor-layout identity, which is decoded from its
        // hex form and hashed as bytes.
        public string ContentIdentity => SelectedPresentationHash.Create(
            "CeresFlightArtworkCatalog-v4",
            content =>
            {
                content.AppendColors("backdrop", [flight.Backdrop]);
                content.Append("actors", Convert.FromHexString(flight.Actors.ContentIdentity));
            });
    }

    extension(CeresDestructionArtwork destruction)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            "CeresDestructionArtworkCatalog-v4",
            content =>
            {
                // Both actor-layout identities are nested as bytes, with the reveal actors first.
                content.Append("reveal-actors", Convert.FromHexString(destruction.RevealActors.ContentIdentity));
                content.Append("destruction-actors", Convert.FromHexString(destruction.DestructionActors.ContentIdentity));
            });
    }

    extension(IntroCinematicArtwork intro)
    {
        // Top of the intro chain: the backdrop, then the flight and destruction identities, each
        // of which already nests its actor layouts.
        public string ContentIdentity => SelectedPresentationHash.Create(
            "IntroCinematicArtworkCatalog-v5",
            content =>
            {
                content.AppendColors("backdrop", [intro.Backdrop]);
                content.Append("ceres-flight", Convert.FromHexString(intro.CeresFlight.ContentIdentity));
                content.Append("ceres-destruction", Convert.FromHexString(intro.CeresDestruction.ContentIdentity));
            });
    }

    extension(EndingBackdrops backdrops)
    {
        public string ContentIdentity => SelectedPresentationHash.Create(
            "EndingBackdrops",
            content =>
            {
                // The four single backdrops are written in this fixed order, then the space
                // colours in the order InFrameOrder gives them.
                content.AppendColors(
                    "backdrops",
                    [backdrops.Escape, backdrops.Explosion, backdrops.Credits, backdrops.PostCredits]);
                content.AppendColors("space", EndingSpaceBackdropColours.InFrameOrder(backdrops.Space));
            });
    }

    /// <summary>
    /// Appends an enemy variant's per-frame encounter changes and corpse placements, both sorted by
    /// frame name. Encounters within a frame keep their array order and are written as the UTF-8
    /// text of ToString.
    /// </summary>
    static void AppendChanges<TSheet>(
        SelectedPresentationHash content,
        EnemyArtworkVariant<TSheet> variant)
        where TSheet : class
    {
        foreach ((string frame, EncounterArtwork[] encounters) in variant.changingEncounters.OrderBy(
            static entry => entry.Key,
            StringComparer.Ordinal))
        {
            content.Append("frame", Encoding.UTF8.GetBytes(frame));
            foreach (EncounterArtwork encounter in encounters)
            {
                content.Append("encounter", Encoding.UTF8.GetBytes(encounter.ToString()));
            }
        }
        foreach ((string corpse, CorpsePicturePlacement placement) in variant.corpsePictures.OrderBy(
            static entry => entry.Key,
            StringComparer.Ordinal))
        {
            // Name and top are joined into one text, formatted with the invariant culture so the
            // number reads the same on every machine. For example, a corpse named dead with Top 12
            // becomes dead@12.
            content.Append(
                "corpse-frame",
                Encoding.UTF8.GetBytes(corpse + "@" + placement.Top.ToString(CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>
    /// Records which variant a population picks for each enemy and spawned-object owner, by variant
    /// name only. The variants' sheets are hashed separately in the enemy identity that calls this.
    /// </summary>
    static void AppendArtwork(
        SelectedPresentationHash content,
        string population,
        PopulationArtwork artwork)
    {
        content.AppendName("population", population);
        // Enemies use the default ordering of their keys, while spawned owners are sorted by their
        // name from SpawnedObjectOwnerNames.
        foreach ((EnemyDefinitionId id, EnemyArtworkVariant<SpriteSheet> variant) in artwork.enemies.OrderBy(
            static entry => entry.Key))
        {
            content.AppendName($"enemy {id}", variant.Name);
        }

        foreach ((SpawnedObjectOwner owner, EnemyArtworkVariant<SpawnedObjectSheet> variant) in artwork.spawned.OrderBy(
            static entry => SpawnedObjectOwnerNames.Name(entry.Key),
            StringComparer.Ordinal))
        {
            content.AppendName("owner " + SpawnedObjectOwnerNames.Name(owner), variant.Name);
        }
    }

    /// <summary>
    /// Writes the input count before the tokens, as the block appearance overload does, so adjacent
    /// input lists cannot run together.
    /// </summary>
    static void AppendInputs(SelectedPresentationHash content, ImmutableArray<AppearanceInput> inputs)
    {
        content.Append("inputs", inputs.Length);
        foreach (AppearanceInput input in inputs)
        {
            content.AppendName("input", input.Token);
        }
    }
}
