/*
 * Drives the washing gesture. Starting a drag takes a dirty dish from the Washer, and dragging
 * moves it to the pointer. While WasherZone reports the dish inside the wash area, the progress
 * ring fills and bubble effects play. A full ring cleans one dish and resets the ring; releasing
 * the pointer resets progress and destroys the held dish.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TorreVik
{
    public class WasherDragging : MonoBehaviour, 
        IPointerUpHandler,
        IPointerDownHandler, 
        IDragHandler, 
        IBeginDragHandler,
        IEndDragHandler
    {
        private Washer washer;

        bool isDragging;

        public Image circleProgress;

        public GameObject bubblesFX;
        public GameObject bubblesBreathFX;
        public GameObject ripplesFX;
        public GameObject splashFX;


        GameObject dirtyDish;
        /// <summary>
        /// Set by WasherZone's triggers while a dirty dish overlaps the wash area.
        /// </summary>
        bool isOnWashZone;

        // Getters y Setters
        public void SetOnWashZone(bool isOnZone)
        {
            isOnWashZone = isOnZone;
        }

        // Start is called before the first frame update
        void Start()
        {
            washer = GetComponent<Washer>();
        }

        public void SetDirtyDish(GameObject _dirtyDish)
        {
            dirtyDish = _dirtyDish;
        }

        public void PutDishOnMousePosition()
        {
            Vector3 mousePos = Input.mousePosition;
            mousePos.z = Camera.main.nearClipPlane + 1.0f;

            dirtyDish.transform.position = Camera.main.ScreenToWorldPoint(mousePos);
        }

        public void PutFXOnDishPosition()
        {
            bubblesFX.transform.position = dirtyDish.transform.position;
            bubblesBreathFX.transform.position = dirtyDish.transform.position;
        }


        // Acciones sobre botones
        /// <summary>
        /// Starting a drag only works when there is a dish to wash.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (!washer.HaveDisherToClean()) return;

            isDragging = true;
            washer.GetADishDirty();
        }

        public void OnDrag(PointerEventData eventData)
        {
            // No dish has been spawned yet, or it was destroyed after the last wash or on release.
            if (dirtyDish == null) return;


            if (!isDragging) return;
            if (!washer.HaveDisherToClean()) return;

            PutDishOnMousePosition();

            if (!isOnWashZone) {
                return;
            }

            // Dividing by 1.2 makes a full ring take about 1.2 seconds of drag events inside the
            // zone; for example, at 60 fps each frame adds about 0.0139.
            circleProgress.fillAmount += Time.deltaTime/1.2f;

            bubblesFX.SetActive(true);
            bubblesBreathFX.SetActive(true);

            if (circleProgress.fillAmount >= 1.0f)
            {
                washer.CleanDirtyDish();
                ResetCircleProgress();

                // While dishes remain, the held dish stays in hand for the next wash; after the
                // last one it is destroyed.
                if(!washer.HaveDisherToClean())
                {
                    ResetCircleProgress();
                    Destroy(dirtyDish);
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Debug.Log("EndDrag");
            isDragging = false;

            bubblesFX.SetActive(false);
            bubblesBreathFX.SetActive(false);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            ResetCircleProgress();
            // Release always drops the held dish, so the next drag spawns a new one.
            Destroy(dirtyDish);
        }

        void ResetCircleProgress()
        {
            circleProgress.fillAmount = 0.0f;
        }
    }
}
