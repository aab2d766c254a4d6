namespace SuperMetroid.Core.Spatial;

public static class TowardDirection {}
