/*
 * Trash bin that links itself to meals entering its trigger and clears that link on exit. On
 * request it slides a meal in over half a second, clears the meal's dish and cutting-board links,
 * plays a puff effect and destroys the meal.
 */
using DG.Tweening;
using UnityEngine;

namespace TorreVik
{
    public class TrashCube : MonoBehaviour
    {
        public GameObject puffFX;

        public void RemoveMealTrash(MealStatus _mealToRemove)
        {
            if (_mealToRemove != null)
            {
                // Cleanup runs in OnComplete, so the meal is destroyed only after it reaches the
                // bin.
                _mealToRemove.transform.DOMove(this.transform.position, 0.5f).OnComplete(() =>
                {
                    if (_mealToRemove.HaveDish())
                    {
                        _mealToRemove.GetDish().ResetListMealOnDish();
                    }

                    if(_mealToRemove.HaveTableCut())
                    {
                        _mealToRemove.RemoveTableCut(_mealToRemove.tableCut);
                    }

                    puffFX.SetActive(true);

                    Destroy(_mealToRemove.gameObject);
                });
            }
        }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            MealStatus mealStatus;
            // The assignment inside the condition uses Unity's object truth test, so only objects
            // carrying a MealStatus are linked.
            if (mealStatus = collision.GetComponent<MealStatus>())
            {
                mealStatus.SetTrashCube(this);
            }
        }

        private void OnTriggerExit2D(Collider2D collision)
        {
            MealStatus mealStatus;
            if (mealStatus = collision.GetComponent<MealStatus>())
            {
                mealStatus.SetTrashCube(null);
            }
        }
    }
}
