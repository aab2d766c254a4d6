/*
 * Holds the intro narration pages, keyed by page id, and flattens a page into per-character
 * placements. Pages arrive as a dictionary of NarrationPage objects, each a read-only list of
 * IntroNarrationLine values. Compile walks a page's lines in order and emits one
 * IntroNarrationCharacter per text character. The rest of the class, and its nested NarrationPage,
 * writes, reads and visits a single field through the state registry. The writer, the reader
 * constructor and the visitor all use the same static field descriptor, and reading mirrors the
 * write sequence step for step.
 */
using System.Collections;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

/// <summary>
///     The intro's narration text, page by page.
/// </summary>
public sealed partial class IntroNarrationPresentation : IStateGraphNode
{
    /// <summary>
    /// This is the only state of the presentation; it is written, read and visited as the single
    /// field named pages.
    /// </summary>
    private readonly IdentityTable<IntroNarrationPageId, NarrationPage> pages;

    /// <summary>
    /// Builds the presentation from a dictionary. Restoring from saved state goes through the
    /// private reader constructor instead.
    /// </summary>
    internal IntroNarrationPresentation(
        Dictionary<IntroNarrationPageId, NarrationPage> pages)
    {
        this.pages = new IdentityTable<IntroNarrationPageId, NarrationPage>(pages);
    }

    /// <summary>
    /// Looks the page up in the identity table; Compile takes its lines from here.
    /// </summary>
    internal NarrationPage GetLines(IntroNarrationPageId page)
        => this.pages[page];

    /// <summary>
    /// Columns count from 1 within each line, and the row comes from the line itself. For example,
    /// a line on row 3 with text "AB" yields (1, 3, 'A') then (2, 3, 'B'). A page with no lines, or
    /// only empty texts, yields an empty array.
    /// </summary>
    public IntroNarrationCharacter[] Compile(IntroNarrationPageId page)
    {
        var lines = this.GetLines(page);
        // The capacity is the summed text length, which is exactly the number of characters added
        // below, so the list never has to grow.
        var characters = new List<IntroNarrationCharacter>(
            lines.Sum(line => line.Text.Length));
        foreach (IntroNarrationLine line in lines)
        {
            for (int i = 0; i < line.Text.Length; i++)
            {
                characters.Add(new IntroNarrationCharacter(1 + i, line.Row, line.Text[i]));
            }
        }

        return characters.ToArray();
    }

    /// <summary>
    /// Restore order consists only of this class's own field, since the class declares no base
    /// class whose state would come first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(__writer);
    }

    /// <summary>
    /// Declares one field, names it, then writes the table. The reader constructor must consume the
    /// same three steps in the same order.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_0);
        __writer.Write(pages);
    }

    /// <summary>
    /// Reports the table as the child under the pages field, so a visitor can reach each page.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_0, pages);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(__visitor);
    }

    /// <summary>
    /// Hands the new instance to the reader through Created before reading anything, then expects
    /// one field named pages and reads the table into it. The restore argument is not used here.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private IntroNarrationPresentation(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_0);
        this.pages = __reader.Read<global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId, global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage>>();
    }

    /// <summary>
    /// Forwards to the static registration, so an instance can describe its own type.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateRegister(__registry);
    }

    /// <summary>
    /// Registers the node with three callbacks. Writing goes through the restore-order method,
    /// reading builds through the private constructor with a default restore value, and visiting
    /// goes through the visit method. It then registers the types pages depends on: the page id
    /// enum, the identity table type and NarrationPage. A false from Begin skips all of this.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation)))
        {
            return;
        }

        __registry.Node<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation"), ((global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(__writer);
        }), ((global::SuperMetroid.Core.IStateGraphReader __reader) =>
        {
            return new global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation(__reader, default);
        }), ((global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation(__visitor);
        }));
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId"));
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId, global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage>.__StateRegister(__registry);
        global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage.__StateRegister(__registry);
    }

    /// <summary>
    /// Shared descriptor naming the declaring type and the pages field; the writer, the visitor and
    /// the reader constructor all pass this same instance.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation", "pages");

    internal sealed partial class NarrationPage : global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine>, IStateGraphNode
    {
        /// <summary>
        /// Holds one page's lines in display order; Compile enumerates them front to back.
        /// </summary>
        private readonly IntroNarrationLine[] lines;

        /// <summary>
        /// The spread copies the array, so later changes to the caller's array do not alter the
        /// page.
        /// </summary>
        internal NarrationPage(IntroNarrationLine[] lines)
        {
            this.lines = [.. lines];
        }

        public int Count => this.lines.Length;

        public IntroNarrationLine this[int index]
        {
            get
            {
                // The unsigned cast folds the negative case into one comparison. An index of -1
                // becomes 4294967295, which is never below Length, so both negative and too-large
                // indexes throw.
                if ((uint)index >= (uint)this.lines.Length)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return this.lines[index];
            }
        }

        public IEnumerator<IntroNarrationLine> GetEnumerator()
        {
            // The array is cast to IEnumerable<IntroNarrationLine> to obtain its generic
            // enumerator; the non-generic GetEnumerator below forwards here.
            return ((IEnumerable<IntroNarrationLine>)this.lines).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(__writer);
        }

        /// <summary>
        /// Follows the same one-field pattern as the outer class, writing the lines array under the
        /// lines field.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage_0);
            __writer.Write(lines);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage_0, lines);
        }

        private void __StateVisit_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(__visitor);
        }

        /// <summary>
        /// Unlike the internal constructor, this one stores the read array as it comes, without a
        /// spread copy.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private NarrationPage(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage.__StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage_0);
            this.lines = __reader.Read<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine[]>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage.__StateRegister(__registry);
        }

        /// <summary>
        /// The node name joins the outer and nested class with +, the same form .NET reflection
        /// gives nested types. Afterwards, the line array type is registered.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage)))
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation+NarrationPage"), ((global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(__writer);
            }), ((global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage(__reader, default);
            }), ((global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.NarrationPage __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage(__visitor);
            }));
            __registry.Array<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine>();
        }

        /// <summary>
        /// Descriptor for the lines field, shared by the page's writer, visitor and reader
        /// constructor.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_Artwork_IntroNarrationPresentation_NarrationPage_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation+NarrationPage", "lines");
    }
}
