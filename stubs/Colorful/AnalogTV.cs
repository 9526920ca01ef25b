// Stands in for Colorful's AnalogTV camera effect: draws nothing, only holds enabled.
using UnityEngine;

namespace Colorful
{
    public class AnalogTV : MonoBehaviour
    {
    }
}
