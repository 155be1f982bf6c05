/*
 * Callback that receives a Unity EventSystems BaseEventData argument.
 */
using UnityEngine.EventSystems;

namespace MiroLin
{
    public delegate void OnEventData(BaseEventData arg0);
}
