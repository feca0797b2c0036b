/*
 * Runs a cutting board that takes an uncut meal and cuts it after a set number of taps on randomly
 * chosen markers. A meal entering the trigger links itself to the free board. CutMeal then parents
 * the meal to the board and either starts the tap sequence or places an already cut meal directly.
 * Each ClickToCut fills the progress ring and moves the visible marker. The last tap runs a
 * coroutine that switches the meal and board sprites to the cut state and turns dragging back on.
 * The board sprite comes from a per-ingredient list chosen by the meal's type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Random = UnityEngine.Random;

namespace TorreVik
{
    public class TableCut : MonoBehaviour
    {
        private BurguerMaker burguerMaker;
        /// <summary>
        /// Set when a tap sequence starts; while true, OnTriggerEnter2D ignores new meals.
        /// </summary>
        private bool occuped = false;

        /// <summary>
        /// Indices into each per-ingredient sprite list, where 0 is whole and 1 is cut.
        /// </summary>
        private const int FULL_MEAL_INDEX = 0;
        private const int CUTTED_MEAL_INDEX = 1;

        public MealStatus meal;
        public List<Sprite> tomatoStatusSprite;
        public List<Sprite> cheeseStatusSprite;
        public List<Sprite> letuceStatusSprite;
        public List<Sprite> onionStatusSprite;

        public List<Sprite> spriteListCooking;
        public Sprite spriteEmpty;

        public Image imageSpr;
        public GameObject pushCircle;
        public Image circleProgress;

        /// <summary>
        /// Taps needed per cut. GetPositionsToShow draws this many distinct markers, so the
        /// container needs at least this many children.
        /// </summary>
        private int maxNumOfClicksToCut = 3;
        /// <summary>
        /// Taps made on the current meal; reset to 0 only when a tap sequence starts.
        /// </summary>
        private int numOfClicksToCut;
        public GameObject puffFX;
        public Image cutFX;

        public Transform positionsToClickContainer;
        public List<Transform> positionsToClickList;
        /// <summary>
        /// Markers drawn for the current meal, in the order they are shown.
        /// </summary>
        private List<Transform> positionsToShow = new List<Transform>();
        
        private float timeToPauseCut = 0.5f;
        /// <summary>
        /// While true, ClickToCut ignores taps.
        /// </summary>
        private bool pauseCut;

        // Start is called before the first frame update
        void Start()
        {
            // Markers are collected from the container's children and then hidden, so none shows
            // until a cut starts.
            LoadPositions();
            DisablePositionsToClick();
        }

        private void LoadPositions()
        {
            positionsToClickList = new List<Transform>();
            for (int i = 0; i < positionsToClickContainer.childCount; i++)
            {
                positionsToClickList.Add(positionsToClickContainer.GetChild(i));
            }
        }

        private void DisablePositionsToClick()
        {
            foreach (var positionToClick in positionsToClickList)
            {
                positionToClick.GetComponent<Image>().enabled = false;
            }
        }

        // Getters y Setters
        public bool IsOccuped()
        {
            return occuped;
        }

        public bool SetOccuped(bool _occuped)
        {
            // Returns the new value, which is the result of the assignment.
            return occuped = _occuped;
        }

        public void SetBurguerMaker(BurguerMaker bm)
        {
            this.burguerMaker = bm;
        }

        // Controles
        /// <summary>
        /// One tap on the current spot. Taps beyond the limit are ignored, so a finished cut cannot
        /// run twice.
        /// </summary>
        public void ClickToCut()
        {
            Debug.Log($"PauseCut: {pauseCut}");
            if (pauseCut) return;

            if (numOfClicksToCut >= maxNumOfClicksToCut) return;

            numOfClicksToCut++;
            // The cast to float avoids integer division; with 3 taps the ring goes 1/3, 2/3, then
            // 1.
            circleProgress.fillAmount = numOfClicksToCut / (float)maxNumOfClicksToCut;

            // On the last tap the markers are hidden, the cut coroutine starts, and the meal is
            // re-parented from the image to the board itself.
            if (numOfClicksToCut == maxNumOfClicksToCut)
            {
                HideAllPositionsToCut();
                StartCoroutine(CutIngredientAction());

                meal.SaveNewRealParent(transform);
                meal.SetRealParent();
            }
            else
            {
                // With 3 taps, marker 0 shows at the start, tap 1 hides 0 and shows 1, tap 2 hides
                // 1 and shows 2, and tap 3 hides them all.
                ShowPostitionToCut(numOfClicksToCut);
            }
        }

        /// <summary>
        /// Draws num distinct markers at random by removing each pick from a copy, so the field
        /// list is untouched and no marker repeats; num must not exceed the marker count.
        /// </summary>
        List<Transform> GetPositionsToShow(int num)
        {
            List<Transform> positionList = new List<Transform>(positionsToClickList);
            List<Transform> resultList = new List<Transform>();

            for (int i = 0; i < num; i++)
            {
                Transform value = positionList[Random.Range(0, positionList.Count)];
                resultList.Add(value);
                positionList.Remove(value);
            }

            return resultList;
        }

        /// <summary>
        /// Hides the previous marker and shows the one at index, which must be below
        /// positionsToShow.Count.
        /// </summary>
        void ShowPostitionToCut(int index)
        {
            if (index > 0)
                positionsToShow[index - 1].GetComponent<Image>().enabled = false;
            positionsToShow[index].GetComponent<Image>().enabled = true;
        }

        void HideAllPositionsToCut()
        {
            foreach (Transform t in positionsToShow)
            {
                t.GetComponent<Image>().enabled = false;
            }
        }

        /// <summary>
        /// Takes the meal and marks it as no longer cuttable, so it will not link to a board again.
        /// withTransition true starts a new tap sequence; false shows the meal in its cut state
        /// without taps.
        /// </summary>
        public void CutMeal(MealStatus _mealToCut, bool withTransition)
        {
            meal = _mealToCut;
            _mealToCut.canBeCutted = false;
            
            if (withTransition)
                meal.SaveNewRealParent(imageSpr.transform);
            else
                meal.SaveNewRealParent(this.transform);
            
            meal.SetRealParent();
            
            meal.EnableAlphaSprite(false);
            // A zero-duration DOMove snaps the meal onto the board.
            meal.transform.DOMove(this.transform.position, 0.0f);

            meal.SetTableCut(this);

            if (withTransition)
            {
                pushCircle.SetActive(true);
                numOfClicksToCut = 0;

                positionsToShow = GetPositionsToShow(maxNumOfClicksToCut);
                ShowPostitionToCut(numOfClicksToCut);

                SetOccuped(true);
                meal.CutIngredient();
                ChangeStatusImage(FULL_MEAL_INDEX);
            }
            else
            {
                // ChangeStatus FULL -> CUTTED
                meal.ChangeStatus(CUTTED_MEAL_INDEX);

                // The board image depends on the tap count left from this board's last sequence:
                // it shows the cut sprite only if that sequence reached the limit.
                if (numOfClicksToCut >= maxNumOfClicksToCut)
                    ChangeStatusImage(CUTTED_MEAL_INDEX);
                else
                    ChangeStatusImage(FULL_MEAL_INDEX);
                meal.SetIniPosition(this.transform.position);
            }
        }

        IEnumerator PauseTimer()
        {
            pauseCut = true;
            float timimg = 0.0f;
            cutFX.fillAmount = 0.0f;
            while (timimg < timeToPauseCut)
            {
                timimg += Time.deltaTime;
                cutFX.fillAmount = timimg / timeToPauseCut;
                yield return new WaitForSeconds(0.0f);
            }
            cutFX.fillAmount = 0.0f;
            pauseCut = false;
        }

        IEnumerator CutIngredientAction()
        {
            // Dragging is off during the 0.25 s delay, so the meal cannot be moved before it
            // switches to its cut state.
            meal.DisableDragControl();
            meal.CutIngredient();
            yield return new WaitForSeconds(0.25f);

            puffFX.SetActive(true);
            meal.ChangeStatus(CUTTED_MEAL_INDEX);
            ChangeStatusImage(CUTTED_MEAL_INDEX);
            meal.SetIniPosition(transform.position);

            meal.EnableDragControl();

            circleProgress.fillAmount = 0.0f;
            pushCircle.SetActive(false);
        }

        public void SetSpriteLists(
            Sprite _emptySprite,
            List<Sprite> _tomato,
            List<Sprite> _cheese,
            List<Sprite> _letuce,
            List<Sprite> _onion
        )
        {
            spriteEmpty = _emptySprite;
            tomatoStatusSprite = _tomato;
            cheeseStatusSprite = _cheese;
            letuceStatusSprite = _letuce;
            onionStatusSprite  = _onion;

            // Replacing the lists resets the board to the empty sprite.
            ChangeStatusEmpty();
        }

        public void ChangeStatusEmpty()
        {
            imageSpr.sprite = spriteEmpty;
        }

        public void ChangeStatusImage(int _index)
        {
            // Copies the list that matches the meal type; an unlisted type falls back to the
            // tomato sprites.
            spriteListCooking = new List<Sprite>(GetSpriteListToUse());

            // Clamps the index into range; for example, index 5 on a two-sprite list shows sprite
            // 1. The list must not be empty.
            if (_index < 0) _index = 0;
            if (_index > spriteListCooking.Count - 1) _index = spriteListCooking.Count - 1;

            imageSpr.sprite = spriteListCooking[_index];
        }

        List<Sprite> GetSpriteListToUse()
        {
            switch (meal.type)
            {
                case MealStatus.TypeMeal.Tomato:
                    return tomatoStatusSprite;
                case MealStatus.TypeMeal.Cheese:
                    return cheeseStatusSprite;
                case MealStatus.TypeMeal.Letuce:
                    return letuceStatusSprite;
                case MealStatus.TypeMeal.Onion:
                    return onionStatusSprite;
                default:
                    return tomatoStatusSprite;
            }
        }

        /// <summary>
        /// Links a meal to this board only while the board is free; ended meals and meals that can
        /// no longer be cut are skipped.
        /// </summary>
        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (IsOccuped()) return;

            if (collision.GetComponent<MealStatus>())
            {
                MealStatus mealStatus = collision.GetComponent<MealStatus>();
                if (mealStatus.IsEnded()) return;
                if (!mealStatus.CanBeCutted()) return;
                mealStatus.SetTableCut(this);
            }
        }

        private void OnTriggerExit2D(Collider2D collision)
        {
            MealStatus mealStatus = collision.GetComponent<MealStatus>();

            // Only uncut meals are unlinked on exit, so a cut meal keeps its board link after it
            // leaves the trigger.
            if (mealStatus && !mealStatus.IsCutted())
            {
                mealStatus.RemoveTableCut(this);
            }
        }
    }
}
