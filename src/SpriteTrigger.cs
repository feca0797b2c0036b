/*
 * Logs a message when the left mouse button is pressed over this object's 2D collider, found by
 * casting a zero-length ray from the cursor's world position.
 */
using UnityEngine;

namespace TorreVik
{
    public class SpriteTrigger : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    // Each instance casts its own ray every click, so this check keeps the log to
                    // the object that was hit.
                    if (hit.collider.gameObject == this.gameObject)
                    {
                        Debug.Log("Input");
                    }
                }
            }
        }
    }
}
