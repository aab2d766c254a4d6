/*
 * A one-method interface for content that reattaches shared content when asked.
 */
namespace SuperMetroid.AssetExtraction.Installation;

public interface IRestoredSharedContent { void ReattachSharedContent(); }
