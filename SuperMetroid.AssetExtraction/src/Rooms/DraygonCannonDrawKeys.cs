using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The staged key table for Draygon's cannon draws, shields and sparks on either side.</summary>
internal static partial class DraygonCannonDrawKeys
{
	/// <summary>
	/// Registers the name, the cannon-draw enum and its key table type, and returns early when
	/// Begin declines the type.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(DraygonCannonDrawKeys)))
		{
			return;
		}

		__registry.Name(
			typeof(DraygonCannonDrawKeys),
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.AssetExtraction.Rooms.DraygonCannonDrawKeys",
				global::System.Array.Empty<global::System.Type>()));
		__registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw>(
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw",
				global::System.Array.Empty<global::System.Type>()),
			false);
		global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraw>.__StateRegister(__registry);
	}

	/// <summary>
	/// Maps the twelve drawn frames, right side first and then left, then each other frame by its name. Each side has a shield, a shield flash
	/// and four spark stages named with the same suffixes, so the left and right keys differ only
	/// in the prefix. Renaming one key changes the key emitted for that draw.
	/// </summary>
	internal static InstalledKeys<DraygonCannonDraw> Installed { get; } = new(new Dictionary<DraygonCannonDraw, string>
	{
		[DraygonCannonDraw.RightShield] = "right-shield",
		[DraygonCannonDraw.RightShieldFlash] = "right-shield-flash",
		[DraygonCannonDraw.RightSparksFlaring] = "right-sparks-flaring",
		[DraygonCannonDraw.RightSparksSpreading] = "right-sparks-spreading",
		[DraygonCannonDraw.RightSparksReceding] = "right-sparks-receding",
		[DraygonCannonDraw.RightSparksFlat] = "right-sparks-flat",
		[DraygonCannonDraw.LeftShield] = "left-shield",
		[DraygonCannonDraw.LeftShieldFlash] = "left-shield-flash",
		[DraygonCannonDraw.LeftSparksFlaring] = "left-sparks-flaring",
		[DraygonCannonDraw.LeftSparksSpreading] = "left-sparks-spreading",
		[DraygonCannonDraw.LeftSparksReceding] = "left-sparks-receding",
		[DraygonCannonDraw.LeftSparksFlat] = "left-sparks-flat",
		[DraygonCannonDraw.HeightCheckScanFirst] = "height-check-scan-first",
		[DraygonCannonDraw.HeightCheckScanLast] = "height-check-scan-last",
		[DraygonCannonDraw.PlayableScanFirst] = "playable-scan-first",
		[DraygonCannonDraw.PlayableScanLast] = "playable-scan-last",
		[DraygonCannonDraw.OpenInnerFirst] = "open-inner-first",
		[DraygonCannonDraw.OpenInnerLast] = "open-inner-last",
		[DraygonCannonDraw.ClosedBottomFirst] = "closed-bottom-first",
		[DraygonCannonDraw.ClosedBottomLast] = "closed-bottom-last",
		[DraygonCannonDraw.ClosedTopFirst] = "closed-top-first",
		[DraygonCannonDraw.ClosedTopLast] = "closed-top-last",
		[DraygonCannonDraw.ClosedMiddleFirst] = "closed-middle-first",
		[DraygonCannonDraw.ClosedMiddleLast] = "closed-middle-last",
		[DraygonCannonDraw.MouthRightLv3] = "mouth-right-lv3",
		[DraygonCannonDraw.MouthRightLv2] = "mouth-right-lv2",
		[DraygonCannonDraw.MouthRightLv1] = "mouth-right-lv1",
		[DraygonCannonDraw.MouthRightLv0] = "mouth-right-lv0",
		[DraygonCannonDraw.MouthLeftLv3] = "mouth-left-lv3",
		[DraygonCannonDraw.MouthLeftLv2] = "mouth-left-lv2",
		[DraygonCannonDraw.MouthLeftLv1] = "mouth-left-lv1",
		[DraygonCannonDraw.MouthLeftLv0] = "mouth-left-lv0",
		[DraygonCannonDraw.ShotRight0] = "shot-right0",
		[DraygonCannonDraw.ShotRight1] = "shot-right1",
		[DraygonCannonDraw.ShotRight2] = "shot-right2",
		[DraygonCannonDraw.ShotLeft0] = "shot-left0",
		[DraygonCannonDraw.ShotLeft1] = "shot-left1",
		[DraygonCannonDraw.ShotLeft2] = "shot-left2",
	});
}
