/*
 * Declares an empty component type, with no fields or behaviour.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace TorreVik
{
    public class DishDirty : MonoBehaviour
    {
    }
}
