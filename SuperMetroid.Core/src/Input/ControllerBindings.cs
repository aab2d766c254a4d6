using System.Collections.Immutable;
using System.Runtime.InteropServices;

namespace SuperMetroid.Core.Input;

/// <summary>
/// Controller button assignments for the seven gameplay actions.
/// The direction pad and Start answer to themselves; each of the seven actions takes one of the seven assignable buttons
/// (<see cref="AssignableButtons"/>). The gameplay plane decodes held buttons through these bindings, so it observes the
/// intent, not the hardware button. The physical record stays <see cref="ControllerButton"/>, and these bindings say how
/// its buttons answer to the game.
/// </summary>
public sealed partial class ControllerBindings : IEquatable<ControllerBindings>, IStateGraphNode
{
   /// <summary>
   /// This order fixes the order of the swap search, the hash and ToString.
   /// </summary>
   private static readonly ControllerAction[] Actions = Ensure.EveryMemberOnce(
      [
         ControllerAction.Shoot,
         ControllerAction.Jump,
         ControllerAction.Dash,
         ControllerAction.ItemSelect,
         ControllerAction.ItemCancel,
         ControllerAction.AimUp,
         ControllerAction.AimDown,
      ]).ToArray();

   /// <summary>The seven buttons actions take: the four face buttons, Select, and the two shoulders. Everything else answers to itself.</summary>
   public static ImmutableArray<ControllerButton> AssignableButtons { get; } =
      ImmutableCollectionsMarshal.AsImmutableArray([ControllerButton.X, ControllerButton.A, ControllerButton.B, ControllerButton.Select, ControllerButton.Y, ControllerButton.L, ControllerButton.R]);

   /// <summary>The stock assignment: shoot X, jump A, dash B, item select Select, item cancel Y, aim up R, aim down L.</summary>
   public static ControllerBindings Default => new(new Dictionary<ControllerAction, ControllerButton>
   {
      [ControllerAction.Shoot] = ControllerButton.X,
      [ControllerAction.Jump] = ControllerButton.A,
      [ControllerAction.Dash] = ControllerButton.B,
      [ControllerAction.ItemSelect] = ControllerButton.Select,
      [ControllerAction.ItemCancel] = ControllerButton.Y,
      [ControllerAction.AimUp] = ControllerButton.R,
      [ControllerAction.AimDown] = ControllerButton.L,
   });

   private readonly ImmutableDictionary<ControllerAction, ControllerButton> buttons;

   /// <summary>
   /// Count equal to seven plus every action present means the keys are exactly the seven actions.
   /// The buttons themselves are not checked here; RequireUniquePermutation asserts that.
   /// </summary>
   public ControllerBindings(IReadOnlyDictionary<ControllerAction, ControllerButton> buttons)
   {
      Ensure.NotNull(buttons);
      if (buttons.Count != Actions.Length || Actions.Any(action => buttons.ContainsKey(action) == false))
      {
         throw new ArgumentException("Controller bindings bind each of the seven actions exactly once.", nameof(buttons));
      }

      // Copied into an immutable dictionary, so later changes to the caller's dictionary never
      // reach these bindings.
      this.buttons = buttons.ToImmutableDictionary();
   }

   private static bool IsAssignable(ControllerButton button) => AssignableButtons.Contains(button);

   /// <summary>
   /// SetItem replaces the existing key, so the result still holds seven entries and passes the
   /// constructor.
   /// </summary>
   internal static ControllerBindings With(ControllerBindings bindings, ControllerAction rebound, ControllerButton value) =>
      new(bindings.buttons.SetItem(rebound, value));

   /// <summary>
   /// Throws for any action that is not a key, such as a value outside the seven.
   /// </summary>
   public ControllerButton this[ControllerAction action] => buttons.TryGetValue(action, out var button)
      ? button
      : throw new ArgumentOutOfRangeException(nameof(action), action, "Undefined controller action.");

   /// <summary>
   /// Gives <paramref name="action"/> <paramref name="physicalButton"/> the way an options-menu picker does: of the two
   /// actions that exchange, this one takes the button and the one that loses it takes the button this one had, so the
   /// bindings stay a bijection between the seven actions and the seven assignable buttons and nothing is ever left
   /// unbound. Assigning the very button an action already has changes nothing.
   /// </summary>
   public ControllerBindings AssignAndSwap(ControllerAction action, ControllerButton physicalButton)
   {
      // Read before the button check, so an unknown action is reported ahead of an unassignable
      // button.
      var current = this[action];
      if (IsAssignable(physicalButton) == false)
      {
         throw new ArgumentOutOfRangeException(nameof(physicalButton), physicalButton, "Button is not assignable.");
      }

      // Returns this same instance, so callers can test by reference whether anything changed.
      if (current == physicalButton)
      {
         return this;
      }

      // For a moment, swapped gives the button to two actions, so the loop below searches the
      // original bindings for the old holder. Example from Default: assigning A to Shoot moves X
      // to Jump, giving Shoot=A and Jump=X.
      var swapped = With(this, action, physicalButton);
      foreach (var other in Actions)
      {
         if (other != action && this[other] == physicalButton)
         {
            return With(swapped, other, current);
         }
      }

      // Reached only when no other action holds the button, which cannot happen while the bindings
      // are a permutation.
      throw new InvalidOperationException($"No action holds {physicalButton}, so the bindings are not a unique permutation of the assignable buttons.");
   }

   /// <summary>Reads the held physical buttons against the bindings: the fixed control buttons stand for themselves and each action reads its bound button.</summary>
   public GameplayAction ToActions(ControllerButton held)
   {
      // The pad and Start bypass the bindings entirely.
      var actions = FixedControl(held, ControllerButton.Up, GameplayAction.Up) |
         FixedControl(held, ControllerButton.Down, GameplayAction.Down) |
         FixedControl(held, ControllerButton.Left, GameplayAction.Left) |
         FixedControl(held, ControllerButton.Right, GameplayAction.Right) |
         FixedControl(held, ControllerButton.Start, GameplayAction.Start);
      foreach (var action in Actions)
      {
         if (ControllerButtons.HasAny(held, this[action]))
         {
            actions |= GameplayActions.Of(action);
         }
      }

      return actions;
   }

   /// <summary>Whether the seven actions take the seven assignable buttons, each exactly once.</summary>
   private bool IsUniquePermutation =>
      AssignableButtons.All(button => Actions.Count(action => buttons[action] == button) == 1);

   /// <summary>Asserts what a persisted document witnesses: the seven actions over the seven assignable buttons exactly once each.</summary>
   public ControllerBindings RequireUniquePermutation() => IsUniquePermutation
      ? this
      : throw new InvalidDataException($"Controller bindings are not a unique permutation of the seven assignable buttons: {this}.");

   /// <summary>
   /// Compares by action, so the dictionaries' internal order never matters. The indexer cannot
   /// miss, because the constructor guarantees all seven keys.
   /// </summary>
   public bool Equals(ControllerBindings? other) =>
      other is not null &&
      Actions.All(action => buttons[action] == other.buttons[action]);

   public override bool Equals(object? obj) => Equals(obj as ControllerBindings);

   /// <summary>
   /// Hashes in the fixed action order, so bindings that compare equal always hash equal.
   /// </summary>
   public override int GetHashCode()
   {
      var hash = new HashCode();
      foreach (var action in Actions)
      {
         hash.Add(buttons[action]);
      }

      return hash.ToHashCode();
   }

   public override string ToString() =>
      string.Join(", ", Actions.Select(action => $"{action}={buttons[action]}"));

   /// <summary>
   /// An unheld button yields None, which adds nothing to the combined flags.
   /// </summary>
   private static GameplayAction FixedControl(ControllerButton held, ControllerButton button, GameplayAction action) =>
      ControllerButtons.HasAny(held, button) ? action : GameplayAction.None;
}

/// <summary>Per-button names for documents and resource directories, so no enumeration's formatting decides an installed name.</summary>
internal static partial class ControllerButtonKeys
{
   /// <summary>The installed controller keys, one per button.</summary>
   internal static InstalledKeys<ControllerButton> Installed { get; } = new(
      new Dictionary<ControllerButton, string>
      {
         [ControllerButton.None] = "None",
         [ControllerButton.Up] = "Up",
         [ControllerButton.Down] = "Down",
         [ControllerButton.Left] = "Left",
         [ControllerButton.Right] = "Right",
         [ControllerButton.Start] = "Start",
         [ControllerButton.Select] = "Select",
         [ControllerButton.A] = "A",
         [ControllerButton.B] = "B",
         [ControllerButton.X] = "X",
         [ControllerButton.Y] = "Y",
         [ControllerButton.L] = "L",
         [ControllerButton.R] = "R",
         [ControllerButton.Platform] = "Platform",
      });

   /// <summary>The controller buttons in the documented order: the pad, Start, Select, then the face buttons and the shoulders.</summary>
   internal static IReadOnlyList<ControllerButton> ListedOrder { get; } =
      [
         ControllerButton.Up,
         ControllerButton.Down,
         ControllerButton.Left,
         ControllerButton.Right,
         ControllerButton.Start,
         ControllerButton.Select,
         ControllerButton.A,
         ControllerButton.B,
         ControllerButton.X,
         ControllerButton.Y,
         ControllerButton.L,
         ControllerButton.R,
      ];
}
