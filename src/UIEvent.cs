/*
 * Routes the event system's pointer down, up and click calls on this object to the actions added
 * through AddListener. Each kind of event has its own list of actions, kept for the component's
 * life.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Calls the actions added for a pointer event when the event system sends that event to this object.
/// </summary>
public class UIEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    /// <summary>
    /// These lists only grow, since nothing here removes an action; each added action runs on every
    /// later event of its kind.
    /// </summary>
    private readonly UnityEvent pointDown = new UnityEvent();
    private readonly UnityEvent pointUp = new UnityEvent();
    private readonly UnityEvent pointClick = new UnityEvent();

    public void AddListener(UnityAction action, CSCall.EventType eventType)
    {
        // An event type that none of the three cases match is ignored, so its action is dropped
        // without an error.
        switch (eventType)
        {
            case CSCall.EventType.kPointDown:
                pointDown.AddListener(action);
                break;
            case CSCall.EventType.kPointUp:
                pointUp.AddListener(action);
                break;
            case CSCall.EventType.kPointClick:
                pointClick.AddListener(action);
                break;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        pointDown.Invoke();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pointUp.Invoke();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        pointClick.Invoke();
    }
}
