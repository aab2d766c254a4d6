/*
 * Loads, validates, fingerprints and writes the per-pose arm-cannon placement table that backs the
 * installed gameplay artwork. Read deserializes the versioned JSON document, turns each pose's
 * frame-name keys into animation frames, and passes the result to the constructor, which checks
 * the pose set against the recorded poses. ContentIdentity and Write both walk the recorded poses
 * in the same sequence, and each pose's frames in its animation's frame order, so neither result
 * depends on dictionary enumeration order.
 */
using System;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial class SamusArmCannonLayout : IStateGraphNode
{
	/// <summary>
	/// Unmapped JSON members and missing required constructor parameters make deserialization fail
	/// instead of being ignored, and the converters give draw orders, projectile directions and
	/// pose ids their text forms.
	/// </summary>
	private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
		RespectRequiredConstructorParameters = true,
		WriteIndented = true,
		Converters = { new SamusArmCannonDrawOrderJsonConverter(), new SamusProjectileDirectionJsonConverter(), new SamusPoseIdJsonConverter() }
	};

	private readonly Dictionary<SamusPoseId, SamusArmCannonPlacement> placements;

	internal SamusArmCannonLayout(IReadOnlyDictionary<SamusPoseId, SamusArmCannonPlacement> placements)
	{
		Ensure.NotNull(placements, nameof(placements));
		// Rejects a table that leaves out a recorded pose or adds a pose without a record, so
		// later lookups by recorded pose cannot miss.
		if (!SamusPoseNumbers.CoversRecordedPoses(placements))
		{
			throw new InvalidDataException("Arm-cannon placements must cover exactly the poses with records.");
		}
		// Copies into a private dictionary, so later changes to the caller's dictionary do not
		// reach the layout or the artwork built from it.
		this.placements = placements.ToDictionary();
		Gameplay = new InstalledSamusArmCannonArtwork(this.placements);
	}

	public InstalledSamusArmCannonArtwork Gameplay { get; }

	public string ContentIdentity
	{
		get
		{
			return SelectedPresentationHash.Create("samus-arm-cannon-layout-v2", content =>
			{
				foreach (SamusPoseId pose in SamusPoseNumbers.RecordedPoses)
				{
					SamusArmCannonPlacement placement = placements[pose];
					content.AppendName("draw order", SamusArmCannonDrawOrderKeys.Installed.Of(placement.DrawOrder));
					content.AppendName("first direction", SamusProjectileDirectionKeys.Installed.Of(placement.FirstDirection));
					// A missing later direction still appends a field, so every pose contributes
					// the same sequence of named fields.
					content.AppendName("later direction", placement.LaterDirection is { } later ? SamusProjectileDirectionKeys.Installed.Of(later) : string.Empty);
					// The count comes before the frame entries, so a frame that moves between
					// neighbouring poses changes the hashed stream.
					content.Append("displacement count", placement.Offsets.Count);
					SamusPoseAnimation animation = SamusAnimationDelays.AnimationForPose(pose);
					foreach ((SamusAnimationFrame frame, Offset16<RoomPixels> displacement) in placement.Offsets.OrderBy(pair => pair.Key, animation.FrameOrder))
					{
						content.AppendName("animation frame", animation.NameOf(frame));
						content.Append("x", displacement.X);
						content.Append("y", displacement.Y);
					}
				}
			});
		}
	}
	
	internal static SamusArmCannonLayout Read(Stream json)
	{
		SamusArmCannonLayoutDocument doc = JsonAssetDocument.Read<SamusArmCannonLayoutDocument>(json, Options, "arm-cannon layout");
		// Version 10 is the only accepted format, and JSON nulls for the pose table, a pose record
		// or its displacements are caught here before Placement dereferences them.
		if (doc.Version != 10 || doc.Poses == null || doc.Poses.Values.Any(pose => pose == null || pose.Displacements == null))
		{
			throw new InvalidDataException("Arm-cannon layout has an invalid version or table geometry.");
		}
		return new SamusArmCannonLayout(doc.Poses.ToDictionary(pose => pose.Key, pose => Placement(pose.Key, pose.Value)));
	}

	internal byte[] Write()
	{
		// Options are wrapped through AssetExtractionJson.Info, and the output is UTF-8 JSON that
		// Read accepts, with version 10 and one entry per recorded pose.
		return JsonSerializer.SerializeToUtf8Bytes(new SamusArmCannonLayoutDocument
		{
			Version = 10,
			Poses = SamusPoseNumbers.RecordedPoses.ToDictionary(pose => pose, pose =>
			{
				SamusArmCannonPlacement placement = placements[pose];
				return new SamusArmCannonPoseDocument
				{
					DrawOrder = placement.DrawOrder,
					Direction = placement.FirstDirection,
					LaterDirection = placement.LaterDirection,
					Displacements = placement.Offsets.OrderBy(pair => pair.Key, SamusAnimationDelays.AnimationForPose(pose).FrameOrder)
						.ToDictionary(pair => SamusAnimationDelays.AnimationForPose(pose).NameOf(pair.Key), pair => pair.Value, StringComparer.Ordinal)
				};
			})
		}, AssetExtractionJson.Info<SamusArmCannonLayoutDocument>(Options));
	}

	/// <summary>
	/// Converts one pose record by resolving each displacement key to a frame of that pose's
	/// animation, since frame names mean something only within one animation.
	/// </summary>
	private static SamusArmCannonPlacement Placement(SamusPoseId pose, SamusArmCannonPoseDocument document)
	{
		SamusPoseAnimation animation = SamusAnimationDelays.AnimationForPose(pose);
		return new SamusArmCannonPlacement(document.DrawOrder, document.Direction, document.LaterDirection,
			document.Displacements.ToDictionary(pair => animation.FrameNamed(pair.Key), pair => pair.Value));
	}
}
