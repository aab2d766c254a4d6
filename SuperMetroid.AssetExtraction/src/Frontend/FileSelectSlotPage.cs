/*
 * Two file select slot pages: the main page and the data management page.
 */
namespace SuperMetroid.AssetExtraction.Frontend;
internal enum FileSelectSlotPage { Main, DataManagement }
