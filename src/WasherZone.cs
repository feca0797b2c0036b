/*
 * Wash-area trigger that tells WasherDragging whether a dirty dish is inside, setting the flag on
 * enter and clearing it on exit.
 */
using UnityEngine;

namespace TorreVik
{
    public class WasherZone : MonoBehaviour
    {
        public WasherDragging washerDragging;

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.GetComponent<DishDirty>())
            {
                washerDragging.SetOnWashZone(true);
            }
        }
        private void OnTriggerExit2D(Collider2D collision)
        {
            if (collision.GetComponent<DishDirty>())
            {
                washerDragging.SetOnWashZone(false);
            }
        }
    }

}
