/*
 * Base class for state types, with a settable Inited flag that starts false.
 */
namespace WelteVel.States;

public class BaseState
{
    public bool Inited { get; set; } = false;
}
