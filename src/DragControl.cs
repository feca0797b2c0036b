/*
 * Lets a meal object be dragged with the pointer and, on release, decides where the meal goes from
 * what its MealStatus reports it is touching. Pointer down lifts the meal off a fire or hides its
 * dish shadow, then sets isDragging. Drag moves the meal to the pointer's world position. Begin
 * drag frees a cutting table. The release action sends the meal to a ticket, trash, cook, dish or
 * cutting table, or puts it back. The active flag gates each of these handlers and is cleared just
 * before some sends to a ticket or trash.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace TorreVik
{
    public partial class DragControl : MonoBehaviour,
        IPointerUpHandler,
        IPointerDownHandler,
        IDragHandler,
        IBeginDragHandler,
        IEndDragHandler
    {
        /// <summary>
        /// DisableDrag and EnableDrag toggle this flag; while it is false, pointer input on the
        /// object is ignored.
        /// </summary>
        private bool active = true;

        private Vector3 mousePos;
        /// <summary>
        /// Set on pointer down and cleared on release; OnDrag moves the object only while it is
        /// true.
        /// </summary>
        private bool isDragging = false;

        /// <summary>
        /// Acts only when the object has a MealStatus, and isDragging is cleared only on that path.
        /// </summary>
        public void OnPointerUpAction()
        {
            if (active)
                if (GetComponent<MealStatus>())
                {
                    MealStatus mealStatus = GetComponent<MealStatus>();
                    CheckAnyActionMealStatus(mealStatus);
                    isDragging = false;
                }
        }

        /// <summary>
        /// Ended meals try the ticket first, then trash, and otherwise return to their ended
        /// position. Unended meals try fire, dish, cutting table, trash, trash type, then cut
        /// state, in that order; the first match wins.
        /// </summary>
        void CheckAnyActionMealStatus(MealStatus mealStatus)
        {
            if (mealStatus.IsEnded())
            {
                if (mealStatus.HaveTicket())
                {
                    // A ticket whose timer is not running leaves the meal where it was dropped and
                    // still draggable, with no fallback to trash or reset.
                    if (!mealStatus.GetTicket().IsRunningTimer())
                        return;

                    DisableDrag();
                    mealStatus.SendToTicket();
                }
                else if (mealStatus.HaveTrashCube())
                {
                    DisableDrag();
                    mealStatus.SendToTrashCube();
                }
                else
                {
                    mealStatus.RestartEndedPosition();
                }
            }
            else
            {
                if (mealStatus.HaveFire())
                {
                    // A trash meal dropped on a fire goes to the trash instead of cooking; drag is
                    // not disabled on this path.
                    if (mealStatus.IsTrashMeal())
                        mealStatus.SendToTrashCube();
                    else
                        mealStatus.SendToCook();
                }
                else if (mealStatus.HaveAnyDish())
                {
                    mealStatus.SendToDish();
                }
                else if (mealStatus.HaveTableCut() && mealStatus.CanBeCutted())
                {
                    // The cutting table is used only while the meal can still be cut; true starts
                    // the tap-to-cut sequence.
                    mealStatus.SendToTableCut(true);
                }
                else if (mealStatus.HaveTrashCube())
                {
                    DisableDrag();
                    mealStatus.SendToTrashCube();
                }
                else if (mealStatus.IsTrashMeal())
                {
                    mealStatus.SendToTrashCube();
                }
                else if (mealStatus.IsCutted())
                {
                    // An already cut meal goes back to its table with false, so no tap sequence
                    // runs.
                    mealStatus.SendToTableCut(false);
                }
                else
                {
                    mealStatus.RemoveMealBadPosition();
                }
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (active)
                if (GetComponent<MealStatus>())
                {
                    MealStatus mealStatus = GetComponent<MealStatus>();
                    mealStatus.SetDragginParent();

                    if (mealStatus.HaveDish())
                    {
                        mealStatus.ActiveShadowDishOnDrag(false);
                    }
                    else if (mealStatus.HaveFire() || mealStatus.HaveTableCut())
                    {
                        // Only the fire case acts here; a meal lifted from a cutting table is
                        // handled in OnBeginDrag instead.
                        if (!mealStatus.HaveTableCut())
                        {
                            if (mealStatus.HaveFire())
                            {
                                mealStatus.EnableAlphaSprite(true);
                                // Lifting a meal off the fire stops cooking and frees the fire, so
                                // another meal can be placed on it.
                                mealStatus.fire.SetCooking(false);
                                mealStatus.fire.SetOccuped(false);
                                mealStatus.fire.ChangeStatusEmpty();
                            }
                        }
                    }
                    isDragging = true;
                }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (active && isDragging)
                transform.position = GetMouseWorldPosition();
        }

        Vector3 GetMouseWorldPosition()
        {
            mousePos = Input.mousePosition;
            // ScreenToWorldPoint needs a depth; one unit past the near clip plane keeps the point
            // in front of the main camera.
            mousePos.z = Camera.main.nearClipPlane + 1.0f;
            return Camera.main.ScreenToWorldPoint(mousePos);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {

            if (active)
                if (GetComponent<MealStatus>())
                {
                    MealStatus mealStatus = GetComponent<MealStatus>();

                    if (mealStatus.HaveTableCut())
                    {
                        mealStatus.EnableAlphaSprite(true);
                        mealStatus.tableCut.ChangeStatusEmpty();
                    }
                    else if (mealStatus.HaveFire())
                    {
                    }
                }
        }

        public void OnEndDragAction()
        {

            if (!active)
                return;


        }

        public void DisableDrag()
        {
            active = false;
        }

        public void EnableDrag()
        {
            active = true;
        }
    }
}
