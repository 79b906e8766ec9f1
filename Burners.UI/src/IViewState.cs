/*
 * Saves and restores view state as a Composite memento, with a default state.
 */
using Kernel.Message;

namespace Burners.UI
{
    public interface IViewState
    {
        void SetMemento(Composite memento);
        Composite CreateMemento();
        Composite DefaultState { get; }
    }
}
