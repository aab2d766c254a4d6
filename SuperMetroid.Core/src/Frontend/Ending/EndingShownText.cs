using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.Ending;


/// <summary>
/// A credits line shown settled: its picture and its top-left corner.
/// </summary>
[StateGraphArgument(Argument = "Corner")]
internal readonly partial record struct EndingShownText(
    [StateGraphArgument(Argument = "Picture", ChildName = "Picture")]
    string Picture,
    Position16<ScreenPixels> Corner);
