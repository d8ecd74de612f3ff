/*
 * Empty component that adds no behaviour to any object it is attached to.
 */
using UnityEngine;

public class EffectBase : MonoBehaviour
{

}
