namespace SuperMetroid.Core.Spatial;

public static partial class TowardDirection {}
