// Stands in for MPlug's MComponent: the base behaviour of the game's components.
using UnityEngine;

namespace MPlug
{
    public class MComponent : MonoBehaviour
    {
    }
}
