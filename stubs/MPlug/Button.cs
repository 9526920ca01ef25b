// Stands in for MPlug's Button: a Selectable whose onClick the host's click invokes.
using UnityEngine.Events;
using UnityEngine.UI;

namespace MPlug
{
    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
