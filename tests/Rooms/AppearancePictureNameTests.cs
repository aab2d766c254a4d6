/*
 * Checks AppearancePictureNames.Of, which builds a name from a subject, its appearance inputs and
 * one value per input. Equal arguments give equal names, while a change in subject or in value
 * order changes the name.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Tests.Rooms;

public class AppearancePictureNameTests
{
    /// <summary>
    /// A minimal input whose token is its name and whose value in any appearance is "-".
    /// </summary>
    private sealed record Input(string Name) : AppearanceInput
    {
        public override string Token => Name;
        internal override string ValueIn(RoomAppearanceView appearance) => "-";
    }

    [Fact]
    public void EachAppearanceOfASubjectIsCollectedUnderItsOwnName()
    {
        ImmutableArray<AppearanceInput> inputs = [new Input("animation a"), new Input("animation b")];
        // With no inputs, the name is the subject alone.
        Assert.Equal("block 3", AppearancePictureNames.Of("block 3", [], []));
        Assert.Equal(AppearancePictureNames.Of("block 3", inputs, ["-", "1"]), AppearancePictureNames.Of("block 3", inputs, ["-", "1"]));
        Assert.NotEqual(AppearancePictureNames.Of("block 3", inputs, ["-", "1"]), AppearancePictureNames.Of("block 3", inputs, ["1", "-"]));
        Assert.NotEqual(AppearancePictureNames.Of("block 3", inputs, ["-", "1"]), AppearancePictureNames.Of("block 4", inputs, ["-", "1"]));
        // Two inputs with one value throw, because the two counts must match.
        Assert.Throws<ArgumentException>(() => AppearancePictureNames.Of("block 3", inputs, ["-"]));
    }
}
