/*
 * Validates a pose-to-descriptor table and 656 drawing values, then decodes each recorded pose's
 * descriptor into an arm-cannon placement: a draw order, one or two aim directions, and a signed
 * displacement per animation frame. Create checks the geometry and narrows the values to bytes,
 * and the constructor copies both inputs before building Gameplay from every frame that fits in
 * the data. Installed instead decodes only the frames that a given shown-frames set can picture.
 * Decode, DisplacementsStart and Displacement share one byte layout.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The arm-cannon descriptors follow the common animation geometry. A descriptor's first byte holds a 7-bit direction index; its high bit selects the four-byte frame-dependent layout, including a second direction byte, before the signed per-frame displacements.
/// </summary>
public sealed partial class SamusArmCannonDescriptors : IStateGraphNode {
	private const int ArmCannonDrawingDataBytes = 656;
	private const int FrameDependentDirectionFlag = 0x80;
	private const int DirectionBits = 0x7F;
	private const int DrawingModeByte = 1;
	/// <summary>
	/// A single-direction header holds the direction and drawing-mode bytes, and the
	/// frame-dependent header adds the later direction at offset 2, making four bytes.
	/// </summary>
	private const int LaterDirectionByte = DrawingModeByte * 2;
	private const int SingleDirectionHeaderBytes = DrawingModeByte * 2;
	private const int FrameDependentHeaderBytes = SingleDirectionHeaderBytes * 2;
	private const int DisplacementBytes = DrawingModeByte * 2;
	private readonly Dictionary<SamusPoseId, int> poseDescriptors;
	private readonly byte[] drawingData;
	private SamusArmCannonDescriptors(IReadOnlyDictionary<SamusPoseId, int> poseDescriptors, byte[] drawingData) {
		this.poseDescriptors = poseDescriptors.ToDictionary();
		this.drawingData = drawingData.ToArray();
		// Runs after both fields are copied, because WindowPlacements reads them.
		Gameplay = new InstalledSamusArmCannonArtwork(WindowPlacements());
	}
	/// <summary>The arm-cannon placements available to playable rendering.</summary>
	public InstalledSamusArmCannonArtwork Gameplay { get; }
	/// <summary>Creates descriptor records for the pose ids with arm-cannon drawing entries.</summary>
	internal static SamusArmCannonDescriptors Create(IReadOnlyDictionary<SamusPoseId, int> poseDescriptors, int[] drawingData) {
		if (poseDescriptors == null || drawingData == null || drawingData.Length != ArmCannonDrawingDataBytes) {
			throw new InvalidDataException("Arm-cannon descriptors have an invalid table geometry.");
		}

		if (!SamusPoseNumbers.CoversRecordedPoses(poseDescriptors)) {
			throw new InvalidDataException("Arm-cannon descriptors must cover exactly the poses with records.");
		}

		foreach (int descriptor in poseDescriptors.Values) {
			// Rejecting descriptor + 2 >= 656 keeps offsets d, d+1 and d+2 in range, so 653 passes
			// and 654 fails.
			if (descriptor < 0 || descriptor + SingleDirectionHeaderBytes >= ArmCannonDrawingDataBytes) {
				throw new InvalidDataException($"Arm-cannon pose descriptor {descriptor} lies outside drawing data.");
			}
		}

		var bytes = drawingData.Select((value, index) => {
			// The unsigned cast also rejects negatives: -1 becomes 4294967295, which exceeds 255.
			if ((uint)value > byte.MaxValue) {
				throw new InvalidDataException($"Arm-cannon drawing byte {index} is not a byte.");
			}
			return (byte)value;
		}).ToArray();
		return new SamusArmCannonDescriptors(poseDescriptors, bytes);
	}
	/// <summary>Installs descriptors at one exact shown-frame placement.</summary>
	internal SamusArmCannonLayout Installed(SamusShownFrames shown) {
		Ensure.NotNull(shown, nameof(shown));
		return new SamusArmCannonLayout(SamusPoseNumbers.RecordedPoses.ToDictionary(pose => pose, pose => {
			int descriptor = poseDescriptors[pose];
			var animation = SamusAnimationDelays.AnimationForPose(pose);
			// Frames 0 through 255 are tried, and only those the shown frames accept get a
			// displacement.
			return Decode(descriptor, animation, Enumerable.Range(0, 256).Where(frame => {
				SamusAnimationFrame picture = default;
				return shown.TryPictureFrame(pose, SamusAnimationLayout.FrameAt(animation, frame), out picture);
			}));
		}));
	}
	private Dictionary<SamusPoseId, SamusArmCannonPlacement> WindowPlacements() {
		// Poses that share both descriptor and animation reuse one decoded placement.
		var placements = new Dictionary<DescriptorReading, SamusArmCannonPlacement>();
		return SamusPoseNumbers.RecordedPoses.ToDictionary(pose => pose, pose => {
			int descriptor = poseDescriptors[pose];
			var animation = SamusAnimationDelays.AnimationForPose(pose);
			if (!placements.TryGetValue(new DescriptorReading(descriptor, animation), out var placement)) {
				// Counts every two-byte displacement left before the end. For descriptor 600 with
				// a single header, (656 - 602) / 2 gives 27 frames; with the flag set, (656 - 604)
				// / 2 gives 26.
				int frames = Math.Max(0, (drawingData.Length - DisplacementsStart(descriptor)) / SingleDirectionHeaderBytes);
				placement = Decode(descriptor, animation, Enumerable.Range(0, frames));
				placements.Add(new DescriptorReading(descriptor, animation), placement);
			}
			return placement;
		});
	}

	private SamusArmCannonPlacement Decode(int descriptor, SamusPoseAnimation animation, IEnumerable<int> frames) {
		// The high bit selects the frame-dependent layout, and the low seven bits give the aim
		// index. A later direction is read only when that bit is set. Frame f's displacement
		// starts two bytes per frame past the header, keyed by its animation frame.
		int direction = drawingData[descriptor];
		bool frameDependent = (direction & FrameDependentDirectionFlag) != 0;
		int displacements = DisplacementsStart(descriptor);
		return new SamusArmCannonPlacement(
			SamusArmCannonDrawOrderCodec.FromDrawingMode(drawingData[descriptor + DrawingModeByte]), SamusProjectileDirectionCodec.FromAimIndex(direction & DirectionBits),
			!frameDependent ? default(SamusProjectileDirection?) : SamusProjectileDirectionCodec.FromAimIndex(drawingData[descriptor + LaterDirectionByte] & DirectionBits),
			frames.ToDictionary(frame => SamusAnimationLayout.FrameAt(animation, frame), frame => Displacement(displacements + frame * DisplacementBytes, frame)));
	}

	/// <summary>
	/// A direction byte of 0x85 puts displacements at d+4, while 0x05 puts them at d+2.
	/// </summary>
	private int DisplacementsStart(int descriptor) => descriptor + ((drawingData[descriptor] & FrameDependentDirectionFlag) != 0 ? FrameDependentHeaderBytes : SingleDirectionHeaderBytes);

	private Offset16<RoomPixels> Displacement(int at, int frame) {
		// Both bytes must exist, so at = 655 throws because 656 is past the last index.
		if (at + DisplacementBytes - 1 >= drawingData.Length) {
			throw new InvalidDataException($"Arm-cannon animation frame {frame}'s displacement lies past the drawing window.");
		}

		// Each byte is reinterpreted as signed, so 0xFF gives -1 and 0x7F gives 127.
		return Offset16<RoomPixels>.Of(unchecked((sbyte)drawingData[at]), unchecked((sbyte)drawingData[at + DrawingModeByte]));
	}

	private readonly partial record struct DescriptorReading(int Descriptor, SamusPoseAnimation Animation) : IStateGraphNode;
}
/// <summary>Decodes the arm-cannon draw-order byte by its low nibble.</summary>
internal static partial class SamusArmCannonDrawOrderCodec {
	/// <summary>
	/// Only the low nibble counts, so 0x12 gives AfterSamus and 0x01 gives InFrontOfSamus.
	/// </summary>
	internal static SamusArmCannonDrawOrder FromDrawingMode(int drawingMode) => (drawingMode & 0x0F) switch {
		0x00 => SamusArmCannonDrawOrder.BeforeSamus,
		0x02 => SamusArmCannonDrawOrder.AfterSamus,
		_ => SamusArmCannonDrawOrder.InFrontOfSamus,
	};
}
