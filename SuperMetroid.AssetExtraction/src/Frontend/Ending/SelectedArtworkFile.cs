using SuperMetroid.Core;


namespace SuperMetroid.AssetExtraction.Frontend.Ending;




/// <summary>One ordered path-and-bytes artwork file selected from an already-sorted directory enumeration.</summary>
[StateGraph]
[StateGraph<byte>]
public readonly partial record struct SelectedArtworkFile(string Path, byte[] Bytes);
