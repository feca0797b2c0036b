using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TorreVik {
    public class DragControl : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler {
        /// <summary>
        /// Only the left button is passed on to the action. OnEndDrag below follows the same rule.
        /// </summary>
        public void OnPointerUp( PointerEventData eventData ) {
            if (eventData.button != PointerEventData.InputButton.Left) {
                return;
            }
            OnPointerUpAction();
        }
        public void OnPointerUpAction() {
        }
        public void OnPointerDown( PointerEventData eventData ) {
        }
        public void OnDrag( PointerEventData eventData ) {
        }
        public void OnBeginDrag( PointerEventData eventData ) {
        }
        public void OnEndDrag( PointerEventData eventData ) {
            if (eventData.button != PointerEventData.InputButton.Left) {
                return;
            }
            OnEndDragAction();
        }
        public void OnEndDragAction() {
        }
        public void DisableDrag() {
        }
        public void EnableDrag() {
        }
    }
}
