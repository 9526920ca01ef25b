// Stands in for Colorful's Pixelate camera effect: draws nothing, only holds enabled.
using UnityEngine;

namespace Colorful
{
    public class Pixelate : MonoBehaviour
    {
    }
}
