// Stands in for Colorful's Wiggle camera effect: draws nothing, only holds enabled.
using UnityEngine;

namespace Colorful
{
    public class Wiggle : MonoBehaviour
    {
    }
}
