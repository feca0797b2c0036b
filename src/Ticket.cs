/*
 * Shows one customer order: the finished recipe image, bread and burger sprites and up to three
 * extra ingredient sprites, then counts down a timer whose length grows with the ingredient count.
 * A finished dish that overlaps a running ticket is attached to it through the trigger callbacks.
 * EndMeal then stops the timer, judges the dish by its sprite, reports to TicketController and
 * animates dish and ticket away. On expiry the same removal coroutine runs without a dish, and
 * either way the ticket ends in TicketController.RemoveTicket. Load must have run before the
 * ticket starts, because the timer and EndMeal call the controller it finds.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik
{
    public class Ticket : MonoBehaviour
    {
        /// <summary>
        /// Set only by Load; the timer, EndMeal and RemoveMeal all call through it.
        /// </summary>
        TicketController ticketController;

        /// <summary>
        /// True from StartTicketTimer until expiry or EndMeal; it gates both the countdown loop and
        /// which dishes the trigger accepts.
        /// </summary>
        private bool runningTimer;
        private float time;

        public Image circleTimer;
        public TextMeshProUGUI timeTMP;

        [Header("Plato terminado")]
        public Image endedMeal;

        [Header("Ingredientes")]
        public Image breadMeal;
        public Image burguerMeal;
        public Image complementoMeal1;
        public Image complementoMeal2;
        public Image complementoMeal3;

        /// <summary>
        /// Slide duration in seconds; RemoveMeal waits this long after starting the slide-out
        /// before handing the ticket back.
        /// </summary>
        private float timeToMove = 0.75f;

        [Header("Objetos para la animacion de recoger la elaboracion y mandarla al tiquet")]
        public int totalLadrillosTicket;
        public int totalEstrellasTicket;

        /// <summary>
        /// Recomputed in StartTicketTimer before the countdown reads it.
        /// </summary>
        private int maxTime = 20;
        /// <summary>
        /// Full count from the recipe, even past the three visible slots; it sets the timer length
        /// and the controller's statistics bucket.
        /// </summary>
        public int numOfIngredients;

        #region Canvas Ticket
        public bool IsRunningTimer()
        {
            return runningTimer;
        }
        public void Load()
        {
            ticketController = FindObjectOfType<TicketController>();
        }

        /// <summary>
        /// All three extra slots are hidden first so a reused ticket shows nothing from its
        /// previous order; then the first one, two or three are filled in list order, and
        /// ingredients beyond three get no slot.
        /// </summary>
        public void TicketComesPlay(Recipe _mealToDo)
        {
            List<Sprite> ingredientsSprites = Resources.GetSpriteListByName(_mealToDo.GetIngredients());
            endedMeal.sprite = _mealToDo.imageRecipe;
            breadMeal.sprite = Resources.GetSpriteByType(MealStatus.TypeMeal.Bread);
            burguerMeal.sprite = Resources.GetSpriteByType(MealStatus.TypeMeal.Burguer);
            int ingredientQties = ingredientsSprites.Count;

            complementoMeal1.enabled = false;
            complementoMeal2.enabled = false;
            complementoMeal3.enabled = false;

            numOfIngredients = ingredientQties;
            if (ingredientQties > 0)
            {
                complementoMeal1.sprite = ingredientsSprites[0];
                complementoMeal1.enabled = true;
                if (ingredientQties > 1)
                {
                    complementoMeal2.sprite = ingredientsSprites[1];
                    complementoMeal2.enabled = true;
                    if (ingredientQties > 2)
                    {
                        complementoMeal3.sprite = ingredientsSprites[2];
                        complementoMeal3.enabled = true;
                    }
                }
            }

            // numOfIngredients must already be set here, because StartTicketTimer reads it.
            PrepareTicket();

            StartTicketTimer();
        }

        private void PrepareTicket()
        {
            totalLadrillosTicket = 0;
            totalEstrellasTicket = 0;
        }
        public void RestartPosition(Transform newPos)
        {
            // Zero duration rather than timeToMove, so a recycled ticket is placed off screen
            // without a visible slide.
            transform.DOMoveY(newPos.position.y, 0, false);
        }

        public void DisableTicketPosition(Transform newPos)
        {
            transform.DOMoveY(newPos.position.y, timeToMove, false);
        }

        public void EnableTicketPosition(Transform newPos)
        {
            transform.DOMoveY(newPos.position.y, timeToMove, false);
        }

        #endregion

        #region Timer Ticket
        void StartTicketTimer()
        {
            // Two ingredients give 30 + 10 = 40 seconds; no ingredients give 30.
            maxTime = 30 + (numOfIngredients * 5);
            runningTimer = true;
            time = 0;
            StartCoroutine(TicketTimer());
        }
        IEnumerator TicketTimer()
        {
            while (runningTimer)
            {
                // A zero wait resumes on a later frame, so Time.deltaTime accumulates per frame;
                // while GameController.pauseTimer is set, time stays put but the display is still
                // redrawn.
                yield return new WaitForSeconds(0);
                // A ticket that took a dish during the wait neither counts down nor expires.
                if (!runningTimer)
                    break;
                if (!GameController.pauseTimer)
                {
                    time += Time.deltaTime;
                }

                circleTimer.fillAmount = (time / maxTime);

                // At maxTime 40 and time 12.3 the fill is about 0.31 and the text reads 28', since
                // the 27.7 seconds left are rounded.
                timeTMP.text = (maxTime - time).ToString("00") + "'";

                if (time >= maxTime)
                {
                    EndTicketTimer();

                    // Fill and text are forced to their final values because time may have
                    // overshot maxTime by part of a frame.
                    circleTimer.fillAmount = 1;
                    timeTMP.text = (0).ToString("00") + "'";
                    // With null there is no dish to destroy, but the slide-out and return to the
                    // pool still happen.
                    StartCoroutine(RemoveMeal(null));
                    ticketController.OnTicketLostTime();
                    break;
                }
            }
        }
        void EndTicketTimer()
        {
            runningTimer = false;
        }
        #endregion

        #region Gestion de finalizar comida
        public void EndMeal(MealStatus _meal)
        {
            // Stop the countdown first, so the ticket takes no other dish and can't expire while
            // it is being removed.
            EndTicketTimer();
            bool isCorrect = false;
            // The dish is judged only by whether it shows the same sprite object as the recipe
            // image set in TicketComesPlay.
            if (_meal.image.sprite == endedMeal.sprite)
            {
                isCorrect = true;
                Debug.Log("Correcto");
            }
            else
            {
                Debug.Log("Incorrecto");
            }
            ticketController.OnTicketEnds(this, isCorrect);
            // Parenting the dish to the ticket makes it follow the slide-out; the 0.5 second move
            // and shrink match the first wait in RemoveMeal.
            _meal.transform.SetParent(transform);
            _meal.transform.DOMove(transform.position, .5f);
            _meal.transform.DOScale(0.125f, 0.5f).OnComplete(() =>
            {
                _meal.dish.ResetListMealOnDish();
            });

            StartCoroutine(RemoveMeal(_meal.gameObject));
        }

        IEnumerator RemoveMeal(GameObject _mealToRemove)
        {
            yield return new WaitForSeconds(0.5f);
            DisableTicketPosition(ticketController.disablePositionTicket);
            // From the start of this coroutine to removal takes 0.5 plus timeToMove, 1.25 seconds.
            yield return new WaitForSeconds(timeToMove);

            // Unity's object truth test, so a null argument and an already destroyed dish both
            // skip Destroy.
            if (_mealToRemove)
                Destroy(_mealToRemove);

            ticketController.RemoveTicket(this);
        }

        #endregion

        #region Trigger Tiquet

        void OnTriggerEnter2D(Collider2D collision)
        {
            // A ticket that has expired or already taken a dish accepts no further dish.
            if (!runningTimer)
                return;

            MealStatus mealCol; 
            if (mealCol = collision.GetComponent<MealStatus>())
            {
                if (!mealCol.IsEnded())
                    return;

                mealCol.AddTicket(this);
            }
        }

        void OnTriggerExit2D(Collider2D collision)
        {
            MealStatus mealCol;
            if (mealCol = collision.GetComponent<MealStatus>())
            {
                // The link is cleared only when the dish is attached to this ticket, so leaving
                // one of two overlapping tickets keeps the dish on the other.
                if (!mealCol.HaveTicket())
                    return;
                else if (mealCol.GetTicket() != this)
                    return;

                mealCol.RemoveTicket(this);
            }
        }
        #endregion
    }
}
