using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>The file-select page currently displayed, plus the personalization
/// it carries — the player names shown in its main-playfield text.</summary>
internal abstract partial class SelectedFileSelectPage {
  /// <summary>The artwork page shown.</summary>
  internal FileSelectPage Page { get; }

  /// <summary>The personalization—the player names the page shows, in atlas
  /// buffer order. Empty for pages that carry none.</summary>
  internal abstract IReadOnlyList<FileSelectPromptLetter> Letters { get; }

  /// <summary>A page carrying no personalization.</summary>
  private sealed partial class NamingNoSlot(FileSelectPage page) : SelectedFileSelectPage(page) {
    internal override IReadOnlyList<FileSelectPromptLetter> Letters { get; } = [];
  }

  /// <summary>A single-source naming page—the copy target or a clear prompt.</summary>
  private sealed partial class NamingSource(
      FileSelectPage page,
      FileSelectAnchor anchor,
      SaveSlot slot) : SelectedFileSelectPage(page) {
    /// <summary>
    /// Built once per page, so the shown name stays fixed for this page's lifetime.
    /// </summary>
    internal override IReadOnlyList<FileSelectPromptLetter> Letters { get; } =
        [new(anchor, slot)];
  }

  /// <summary>A two-source naming page—the copy confirmation or its completion.</summary>
  private sealed partial class NamingCopy(FileSelectPage page, FileCopyRoute route)
      : SelectedFileSelectPage(page) {
    /// <summary>
    /// Source comes before destination because this list follows atlas buffer order.
    /// </summary>
    internal override IReadOnlyList<FileSelectPromptLetter> Letters { get; } =
        [new(
             FileSelectAnchor.CopyConfirmSource,
             FileCopyRoutes.SourceOf(route)),
        new(
             FileSelectAnchor.CopyConfirmDestination,
             FileCopyRoutes.DestinationOf(route))];
  }

  /// <summary>
  /// A private constructor means only the nested classes can derive, so the factories below produce
  /// every possible page.
  /// </summary>
  private SelectedFileSelectPage(FileSelectPage page) {
    Page = page;
  }

  /// <summary>
  /// Pages without a slot hold no per-call data, so one shared instance each is enough.
  /// </summary>
  internal static SelectedFileSelectPage MainWithData { get; } =
      new NamingNoSlot(FileSelectPage.MainWithData);

  internal static SelectedFileSelectPage MainEmpty { get; } =
      new NamingNoSlot(FileSelectPage.MainEmpty);

  internal static SelectedFileSelectPage CopySource { get; } =
      new NamingNoSlot(FileSelectPage.CopySource);

  internal static SelectedFileSelectPage ClearSelection { get; } =
      new NamingNoSlot(FileSelectPage.ClearSelection);

  /// <summary>
  /// The slot whose name is shown is the copy source, chosen before the destination exists.
  /// </summary>
  internal static SelectedFileSelectPage CopyDestination(SaveSlot source) =>
      new NamingSource(
          FileSelectPage.CopyDestination,
          FileSelectAnchor.CopyDestinationSource,
          source);

  internal static SelectedFileSelectPage ClearConfirm(SaveSlot slot) =>
      new NamingSource(
          FileSelectPage.ClearConfirm,
          FileSelectAnchor.ClearConfirmSource,
          slot);

  /// <summary>
  /// Reuses the clear-confirm anchor, so the completion page places the slot's name where the
  /// confirmation page placed it.
  /// </summary>
  internal static SelectedFileSelectPage ClearCompleted(SaveSlot slot) =>
      new NamingSource(
          FileSelectPage.ClearCompleted,
          FileSelectAnchor.ClearConfirmSource,
          slot);

  internal static SelectedFileSelectPage CopyConfirm(FileCopyRoute route) =>
      new NamingCopy(FileSelectPage.CopyConfirm, route);

  internal static SelectedFileSelectPage CopyCompleted(FileCopyRoute route) =>
      new NamingCopy(FileSelectPage.CopyCompleted, route);

}
