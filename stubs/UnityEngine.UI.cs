// Part of the plain stand-in for Unity (see UnityEngine.cs): the buttons.
namespace UnityEngine.UI;

public class Button : Component
{
    public ButtonClickedEvent onClick = new();
}

public class ButtonClickedEvent
{
    Action listeners;
    public void AddListener(Action listener) => listeners += listener;
    public void Invoke() => listeners?.Invoke();
}
