using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TorreVik {
    public class WasherDragging : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler {
        public Image circleProgress;
        public GameObject bubblesFX;
        public GameObject bubblesBreathFX;
        public GameObject ripplesFX;
        public GameObject splashFX;

        // Getters y Setters
        public void SetOnWashZone( bool isOnZone ) {
        }
        public void SetDirtyDish( GameObject _dirtyDish ) {
        }
        /// <summary>
        /// Uses the mouse position in screen pixels directly as the world position.
        /// </summary>
        public void PutDishOnMousePosition() {
            transform.position = Input.mousePosition;
        }
        public void PutFXOnDishPosition() {
            // Needs a child that itself has a child. The object moves onto that grandchild's
            // position, which also moves the children.
            transform.position = transform.GetChild(0).GetChild(0).transform.position;
        }

        // Acciones sobre botones
        public void OnBeginDrag( PointerEventData eventData ) {
        }
        public void OnDrag( PointerEventData eventData ) {
        }
        public void OnEndDrag( PointerEventData eventData ) {
        }
        public void OnPointerDown( PointerEventData eventData ) {
        }
        /// <summary>
        /// Stops every coroutine running on this component, not just one.
        /// </summary>
        public void OnPointerUp( PointerEventData eventData ) {
            StopAllCoroutines();
        }
    } 
}
