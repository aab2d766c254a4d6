namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// The SNES CPU bus as the extractors read it: the cartridge image mapped at its bus addresses.
/// </summary>
public interface ISnesAddressSpace : IImportCartridgeSource
{
}
