namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The mural rows' shapes (bank B4 metroid1-rainbow-beam.asm — 27079-270A4
/// row jump table, 270A5-270C4 segment-5 routine). The same border-then-
/// interior pattern as KraidPhase2Definitions.MouthShapes, walked from the
/// opposite row so the mural shrinks toward the door.
/// </summary>
internal static partial class MotherBrainMuralDefinitions
{
   /// <summary>Carving rows: one limit below the top so the row at the limit still runs (metroid1-rainbow-beam.asm — 22C05-22C59, "cpx #12h").</summary>
   internal const int RowCount = 12;

   /// <summary>The terminator each eight updates carves two rows (metroid1-rainbow-beam.asm — 5cd, "cmp #02h").</summary>
   internal const int RowsEachUpdate = 2;

   /// <summary>The column carving touches (metroid1-rainbow-beam.asm $09B2).</summary>
   internal const int Column = 2;

   /// <summary>The full-resolution row of the top tile; the tile map holds 4 rows starting here (metroid1-rainbow-beam.asm $09A8).</summary>
   internal const int TopBlockRow = 2;

   /// <summary>
   /// Border, then ten Interior rows, then Border: 1 + (12 - 2) + 1 = 12 entries, one per row.
   /// Changing RowCount keeps both borders and resizes only the interior. At two rows an update,
   /// the twelve rows take six carving updates.
   /// </summary>
   internal static IReadOnlyList<MotherBrainMuralRowShape> RowShapes { get; } =
   [
      MotherBrainMuralRowShape.Border,
      .. DefinitionRun.Repeated(
         MotherBrainMuralRowShape.Interior,
         RowCount - 2),
      MotherBrainMuralRowShape.Border,
   ];

   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(MotherBrainMuralDefinitions)))
      {
         return;
      }

      __registry.Name(typeof(MotherBrainMuralDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralDefinitions"));
      __registry.Enum<MotherBrainMuralRowShape>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape"), false);
      __registry.Sequence<MotherBrainMuralRowShape>();
      __registry.Enum<MotherBrainMuralRowShape>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowShape"), false);
      __registry.Sequence<MotherBrainMuralRowShape>();
      // The catalog reads RowShapes through a lambda, so it sees the list as it stands when read.
      __registry.Catalog(typeof(MotherBrainMuralDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralDefinitions"), [new StateGraphCatalogMember("RowShapes", static () => RowShapes)]);
   }

   /// <summary>
   /// Runs as part of the class's static initialization, marking this catalog without any explicit
   /// call.
   /// </summary>
   private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainMuralDefinitions));
}
