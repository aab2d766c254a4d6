/*
 * Two text control codes for file select text, End at zero and NextRow at one.
 */
namespace SuperMetroid.AssetExtraction.Frontend;
internal enum FileSelectTextControl { End, NextRow }
