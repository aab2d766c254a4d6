/*
 * Checks ControllerBindings, which maps each action to a button and must form a permutation.
 * AssignAndSwap gives a button to an action, and the action that held it takes the displaced
 * button. ToActions turns pressed buttons into gameplay actions.
 */
using SuperMetroid.Core.Input;

namespace SuperMetroid.Tests.Samus;

public class ControllerBindingsTests
{
    [Fact]
    public void AssigningAButtonSwapsItWithTheActionThatHeldIt()
    {
        // By default Jump holds A and Shoot holds X, so giving Shoot A hands X to Jump.
        var rebound = ControllerBindings.Default.AssignAndSwap(ControllerAction.Shoot, ControllerButton.A);
        Assert.Equal(ControllerButton.A, rebound[ControllerAction.Shoot]);
        Assert.Equal(ControllerButton.X, rebound[ControllerAction.Jump]);
        // A valid permutation comes back as the same instance. Assigning an action the button it
        // already holds also returns the same instance.
        Assert.Same(rebound, rebound.RequireUniquePermutation());
        Assert.Same(rebound, rebound.AssignAndSwap(ControllerAction.Shoot, ControllerButton.A));
        // The pad stands for itself; the rebound button reads as its new action.
        Assert.Equal(GameplayAction.Shoot | GameplayAction.Left, rebound.ToActions(ControllerButton.A | ControllerButton.Left));
        // Start cannot be assigned, so the call throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => rebound.AssignAndSwap(ControllerAction.Jump, ControllerButton.Start));
    }

    [Fact]
    public void BindingsThatAreNotAPermutationAreRefused()
    {
        // This map covers every action but binds X twice and leaves A unused.
        var twice = new Dictionary<ControllerAction, ControllerButton>
        {
            [ControllerAction.Shoot] = ControllerButton.X,
            [ControllerAction.Jump] = ControllerButton.X,
            [ControllerAction.Dash] = ControllerButton.B,
            [ControllerAction.ItemSelect] = ControllerButton.Select,
            [ControllerAction.ItemCancel] = ControllerButton.Y,
            [ControllerAction.AimUp] = ControllerButton.R,
            [ControllerAction.AimDown] = ControllerButton.L,
        };
        // The constructor accepts the duplicate, and only RequireUniquePermutation refuses it.
        Assert.Throws<InvalidDataException>(() => new ControllerBindings(twice).RequireUniquePermutation());
        twice.Remove(ControllerAction.AimDown);
        // With AimDown gone an action is missing, and the constructor itself throws.
        Assert.Throws<ArgumentException>(() => new ControllerBindings(twice));
    }
}
