/*
 * Passes pointer-up and end-of-drag events to OnPointerUpAction and OnEndDragAction, but only for
 * the left button; events from any other button return without doing anything.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TorreVik {
    public partial class DragControl : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler {
        public void OnPointerUp( PointerEventData eventData ) {
            if (eventData.button != PointerEventData.InputButton.Left) {
                return;
            }
            OnPointerUpAction();
        }
        public void OnEndDrag( PointerEventData eventData ) {
            if (eventData.button != PointerEventData.InputButton.Left) {
                return;
            }
            OnEndDragAction();
        }
    }
}
