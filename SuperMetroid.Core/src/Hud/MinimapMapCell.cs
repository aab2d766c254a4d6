/*
 * Represents a minimap square that shows a room's map cell, pairing a MapCell with the
 * MinimapShade it is drawn in. It is a record over two private fields, set by the positional
 * constructor, the copy constructor or the init setters, and its equality, hash and printed form
 * take in both values after the base. For the state graph it registers a node and the shade enum.
 * Its writer emits Cell and Shade first under argument field names, then again under their plain
 * names, then the base's empty block.
 */
using SuperMetroid.Core.Map;

namespace SuperMetroid.Core.Hud;

/// <summary>A grid square with a room's map cell on it: <see cref="Cell"/> is the map cell and
/// <see cref="Shade"/> how it is drawn. Where no room's map cell lies on the square, see
/// <see cref="MinimapHiddenCell"/>.</summary>
public sealed partial record MinimapMapCell : MinimapCell, IStateGraphNode
{
    public override string ToString()
    {
        var __builder = new global::System.Text.StringBuilder();
        __builder.Append(nameof(MinimapMapCell));
        __builder.Append(" { ");
        if (PrintMembers(__builder))
        {
            __builder.Append(' ');
        }

        __builder.Append('}');
        return __builder.ToString();
    }

    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        // The base prints nothing and returns false, so no comma comes first: the output looks
        // like "MinimapMapCell { Cell = …, Shade = … }".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Cell = ");
        builder.Append(this.Cell.ToString());
        builder.Append(", Shade = ");
        builder.Append(this.Shade.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // The hashes are folded left to right: with base hash b, cell hash c and shade hash s, the
        // result is (b·k + c)·k + s for k = -1521134295, and the int arithmetic may wrap.
        return (base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Map.MapCell>.Default.GetHashCode(this.Cell)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Hud.MinimapShade>.Default.GetHashCode(this.Shade);
    }

    public bool Equals(MinimapMapCell? other)
    {
        // && binds tighter than ||, so the field comparisons run only when the references differ
        // and the base comparison holds.
        return (object)this == (object?)other || base.Equals((MinimapCell?)other) && global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Map.MapCell>.Default.Equals(this.Cell, other!.Cell) && global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Hud.MinimapShade>.Default.Equals(this.Shade, other.Shade);
    }

    protected override Type EqualityContract => typeof(MinimapMapCell);

    private readonly MapCell cell;

    private readonly MinimapShade shade;

    /// <summary>
    /// A with expression copies both fields here, and any init setters in it then overwrite the
    /// copies.
    /// </summary>
    private MinimapMapCell(MinimapMapCell original) : base((MinimapCell)original)
    {
        cell = original.cell;
        shade = original.shade;
    }

    /// <summary>
    /// This allows positional patterns and var (cell, shade) = value, in the order Cell then Shade.
    /// </summary>
    public void Deconstruct(out MapCell Cell, out MinimapShade Shade)
    {
        Cell = this.Cell;
        Shade = this.Shade;
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.MinimapMapCell))) {
            return;
        }

        __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.MinimapMapCell"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapMapCell(__writer);
        }, static __reader =>
        {
            return new SuperMetroid.Core.Hud.MinimapMapCell(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Hud_MinimapMapCell(__visitor);
        });
        // MinimapShade is registered as an enum because Shade is written with WriteEnum.
        __registry.Enum<SuperMetroid.Core.Hud.MinimapShade>(new StateGraphName("SuperMetroid.Core.Hud.MinimapShade"));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapMapCell(
        IStateGraphWriter __writer)
    {
        // The writing order is fixed: the "(Cell)" and "(Shade)" argument fields, then the named
        // Cell and Shade fields, then the base's empty block. A reader must take them back in that
        // same order.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_MinimapMapCell_0);
        __writer.WriteValue<SuperMetroid.Core.Map.MapCell>(this.Cell);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Hud_MinimapMapCell_1);
        __writer.WriteEnum(this.Shade);
        __StateWriteOwn_SuperMetroid_Core_Hud_MinimapMapCell(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Hud_MinimapCell(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Hud_MinimapMapCell(
        IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Hud_MinimapMapCell_0);
        __writer.WriteValue<SuperMetroid.Core.Map.MapCell>(this.Cell);
        __writer.Field(__StateField_SuperMetroid_Core_Hud_MinimapMapCell_1);
        __writer.WriteEnum(this.Shade);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Hud_MinimapMapCell(
        IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Hud_MinimapMapCell(
        IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Hud_MinimapCell(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Hud_MinimapMapCell(__visitor);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_MinimapMapCell_0 =
        new StateGraphField("SuperMetroid.Core.Hud.MinimapMapCell", "Cell");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_MinimapMapCell_1 =
        new StateGraphField("SuperMetroid.Core.Hud.MinimapMapCell", "Shade");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_MinimapMapCell_0 =
        new StateGraphField("SuperMetroid.Core.Hud.MinimapMapCell", "(Cell)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Hud_MinimapMapCell_1 =
        new StateGraphField("SuperMetroid.Core.Hud.MinimapMapCell", "(Shade)");

    /// <summary>
    /// Both values are stored as given, with no checks.
    /// </summary>
    public MinimapMapCell(MapCell Cell, MinimapShade Shade)
    {
        cell = Cell;
        shade = Shade;
    }

    public MapCell Cell
    {
        get
        {
            return cell;
        }

        // The init setter writes the backing field directly, so object initializers and with
        // expressions skip the constructor.
        init
        {
            cell = value;
        }
    }

    public MinimapShade Shade
    {
        get
        {
            return shade;
        }

        init
        {
            shade = value;
        }
    }
}
