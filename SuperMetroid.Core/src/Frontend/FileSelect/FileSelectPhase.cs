using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// Public presentation phase of the File Select screen.
/// This is the screen selector/controller level; the original cart keeps these
/// roles in shared per-session variables and separate asset blocks.
/// </summary>
public abstract partial record FileSelectPhase
{
    /// <summary>
    /// The private constructor closes the hierarchy. Only records nested here can derive, so the
    /// phase set is fixed to the types in this file.
    /// </summary>
    private FileSelectPhase(string name)
    {
        Name = name;
    }

    /// <summary>
    /// Name is a plain literal and does not follow type renames. Record equality compares the
    /// runtime type first, so two phases of different types are never equal, even if their names
    /// match.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Entry artwork while the selector fades in. Visible slots are read-only.
    /// </summary>
    public sealed partial record FadeIn : FileSelectPhase
    {
        public FadeIn() : base("FadeIn") { }
    }

    /// <summary>Normal selector; slot selection and locally confirmed slot entry.</summary>
    public sealed partial record Main : FileSelectPhase
    {
        public Main() : base("Main") { }
    }

    /// <summary>Copy hand animation during the selected-source fade-out.</summary>
    public sealed partial record FadeOutToCopy : FileSelectPhase
    {
        public FadeOutToCopy() : base("FadeOutToCopy") { }
    }

    /// <summary>Erase hand animation during the normal Main fade-out.</summary>
    public sealed partial record FadeOutToClear : FileSelectPhase
    {
        public FadeOutToClear() : base("FadeOutToClear") { }
    }

    /// <summary>Initial fade-in from Data Management, without erase particles.</summary>
    public sealed partial record FadeInFromDataManagement : FileSelectPhase
    {
        public FadeInFromDataManagement() : base("FadeInFromDataManagement") { }
    }

    /// <summary>Transition back to Main after leaving Data Management.</summary>
    public sealed partial record FadeOutToMain : FileSelectPhase
    {
        public FadeOutToMain() : base("FadeOutToMain") { }
    }

    /// <summary>Selected helmet turn animation.</summary>
    public sealed partial record TurnSelectedHelmet : FileSelectPhase
    {
        public TurnSelectedHelmet() : base("TurnSelectedHelmet") { }
    }

    /// <summary>Transition to inactive Select Spawn/Options overlay.</summary>
    public sealed partial record FadeOutToOptions : FileSelectPhase
    {
        public FadeOutToOptions() : base("FadeOutToOptions") { }
    }

    /// <summary>Selector fade-out returning to the title-owned root UI.</summary>
    public sealed partial record FadeOutToTitle : FileSelectPhase
    {
        public FadeOutToTitle() : base("FadeOutToTitle") { }
    }

    /// <summary>Native train/pause overlay cleanup before black.</summary>
    public sealed partial record EnterBlankScreen : FileSelectPhase
    {
        public EnterBlankScreen() : base("EnterBlankScreen") { }
    }

    /// <summary>Wait for the native train/pause overlay release to be presented.</summary>
    public sealed partial record EnterBlankScreenAfterFrameWait : FileSelectPhase
    {
        public EnterBlankScreenAfterFrameWait() : base("EnterBlankScreenAfterFrameWait") { }
    }

    /// <summary>Hold black before selector initialization.</summary>
    public sealed partial record BlackHold : FileSelectPhase
    {
        public BlackHold() : base("BlackHold") { }
    }

    /// <summary>Initialize the selector after black hold.</summary>
    public sealed partial record InitializeMain : FileSelectPhase
    {
        public InitializeMain() : base("InitializeMain") { }
    }

    /// <summary>Wait one frame after selector init to allow native rendering.</summary>
    public sealed partial record InitializeMainAfterFrameWait : FileSelectPhase
    {
        public InitializeMainAfterFrameWait() : base("InitializeMainAfterFrameWait") { }
    }

    /// <summary>Data Management copy/erase flow.</summary>
    public abstract partial record DataManagement : FileSelectPhase
    {
        /// <summary>
        /// This is private as well, so copy and erase phases can only be the nested records below.
        /// A test for DataManagement therefore covers every copy/erase step and nothing else.
        /// </summary>
        private DataManagement(string name) : base(name) { }

        public sealed partial record CopySelectSource : DataManagement
        {
            public CopySelectSource() : base("CopySelectSource") { }
        }

        public sealed partial record CopySelectDestination : DataManagement
        {
            public CopySelectDestination() : base("CopySelectDestination") { }
        }

        /// <summary>
        /// One logical copy confirmation. The engine queues header, WRAM, and
        /// SRAM operations from the immutable route instead of modeling them as
        /// three volatile selector states.
        /// </summary>
        public sealed partial record CopyConfirm : DataManagement
        {
            /// <summary>
            /// This is internal, so code outside the assembly cannot build a confirmation with its
            /// own route; only the engine side creates it.
            /// </summary>
            internal CopyConfirm(FileCopyRoute route) : base("CopyConfirm")
            {
                Route = route;
            }

            /// <summary>
            /// Route is part of the generated record equality. Two CopyConfirm values are equal
            /// only when their routes compare equal, even though outside callers see just Name.
            /// </summary>
            internal FileCopyRoute Route { get; }
        }

        public sealed partial record CopyCompleted : DataManagement
        {
            public CopyCompleted() : base("CopyCompleted") { }
        }

        public sealed partial record ClearSelectSlot : DataManagement
        {
            public ClearSelectSlot() : base("ClearSelectSlot") { }
        }

        public sealed partial record ClearConfirm : DataManagement
        {
            public ClearConfirm() : base("ClearConfirm") { }
        }

        public sealed partial record ClearCompleted : DataManagement
        {
            public ClearCompleted() : base("ClearCompleted") { }
        }
    }
}
