using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Map;

/// <summary>The maps of the areas, one per area.</summary>
public interface IAreaMapSource
{
    IAreaMapView Get(AreaId area);
}
