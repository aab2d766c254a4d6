using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// How a surface behaves when SNES clipdata horizontal or vertical mirroring is
/// applied before clipped readings are resolved into slope geometry and surface
/// classifications (ROMHACKING.md 3.4.1, 3.4.2, 8.3.3.1). Accessible code names
/// this segment <c>BlockMirroring</c>.
///
/// Mirroring is one of the two clipdata attribute mechanism segments
/// (three-segment clipdata attributes in the SNES clip-attribute table): the instruction applies it as a flag in
/// the clip-data byte before the reading is resolved (three-segment clipdata attributes through 0807DADE).
/// <c>0</c> sets neither flag, <c>0x400</c> sets M1 -> <see cref="Horizontal"/>,
/// <c>0x800</c> sets M2 -> <see cref="Vertical"/>. M1's "intra-block mirroring" label
/// does not make it block-local (ROMHACKING.md 3.4.1.1): it flips the full 80x80
/// metaclip grid, so M1 moves a logical block's footprint into the neighbouring
/// logical block's grid. M2 differs from the same mask applied between two
/// separate readings (applying it between 0C and F6 gives 00).
///
/// Mirroring is deliberately carried on the reading, not folded into a single
/// final <c>Surface</c> enum member. ROMHACKING.md 3.4.1.3 keeps generally
/// classified clips uninterpreted with respect to mirroring (01-07 stay 01-07),
/// and a plain stored <c>CRE01</c> diagonal clip can ALREADY decode as a
/// reflected slope when the selected tileset's layer-1 bank flips it (four slope
/// forms plus opposites, three-segment clipdata attributes), so 02/03/18/19 are not a safe way to encode an
/// attribute-only mirror bit either. Keeping the attribute beside the surface
/// preserves both facts.
/// </summary>
public enum BlockMirroring
{
  /// <summary>No mirroring: clip value 0.</summary>
  None,

  /// <summary>Horizontal mirroring (M1): clip value <c>0x400</c>.</summary>
  Horizontal,

  /// <summary>Vertical mirroring (M2): clip value <c>0x800</c>.</summary>
  Vertical,

  /// <summary>Both mirroring flags: clip value <c>0xC00</c>.</summary>
  Both
}

/// <summary>
/// Stable token names for <see cref="BlockMirroring"/>, kept beside the value they
/// name so a pinned reference like the generated behaviour table references a token
/// rather than a magic string (see ROMHACKING.md 3.4.1).
/// </summary>
internal static partial class BlockMirroringKeys
{
  /// <summary>
  /// Each BlockMirroring member maps to its JSON token, so renaming a string changes what the
  /// converter writes and accepts. A member added to the enum needs its own entry here.
  /// </summary>
  internal static InstalledKeys<BlockMirroring> Installed { get; } = new(
    new Dictionary<BlockMirroring, string>
    {
      [BlockMirroring.None] = "None",
      [BlockMirroring.Horizontal] = "Horizontal",
      [BlockMirroring.Vertical] = "Vertical",
      [BlockMirroring.Both] = "Both"
    });

  /// <summary>
  /// The order matches the enum declaration (None, Horizontal, Vertical, Both). The converter's
  /// StateGraphMonitoredMember attribute repeats this exact sequence in its Loaded text, so
  /// reordering or extending this list means updating that text too.
  /// </summary>
  internal static IReadOnlyList<BlockMirroring> ListedOrder { get; } =
  [
    BlockMirroring.None,
    BlockMirroring.Horizontal,
    BlockMirroring.Vertical,
    BlockMirroring.Both
  ];
}

/// <summary>Installed enum JSON converter for <see cref="BlockMirroring"/>; generated formats use tokens.</summary>
[StateGraph(typeof(BlockMirroringKeys), nameof(BlockMirroringKeys.Installed), "Installed", AccessibleCode = "BlockMirroringKeys.Installed")]
[StateGraph(typeof(BlockMirroringKeys), nameof(BlockMirroringKeys.ListedOrder), "ListedOrder", AccessibleCode = "BlockMirroringKeys.ListedOrder", Loaded = "= new(new BlockMirroring[] { BlockMirroring.None, BlockMirroring.Horizontal, BlockMirroring.Vertical, BlockMirroring.Both })")]
internal sealed partial class BlockMirroringJsonConverter : InstalledKeyJsonConverter<BlockMirroring>
{
  /// <summary>
  /// The converter takes the same Installed map that names the tokens, so serialized tokens and
  /// accepted tokens come from one table.
  /// </summary>
  public BlockMirroringJsonConverter() : base(BlockMirroringKeys.Installed) { }
}
