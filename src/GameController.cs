using System.Collections.Generic;
using UnityEngine;

namespace TorreVik
{
    /// <summary>
    /// Runs a level: at Start it sets up the kitchen for the level ConfigLoader loaded and opens
    /// the exercise window; then the order panel; then the level timer and the ticket loop, until
    /// the time runs out and the score is shown.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        /// <summary>
        /// Seconds a level lasts; delivered tickets add or take time through IncrementTime.
        /// </summary>
        public const float LEVEL_TIME = 180f;

        /// <summary>
        /// While true the level time, the tickets and the grills hold still.
        /// </summary>
        public static bool pauseTimer;
        static bool timerRunning;

        public TicketController ticketController;
        public OrderTab orderTab;
        public Puntuations puntuations;
        public EditorWindowControl editorWindowControl;
        public GameObject mealOrderPanel;
        /// <summary>
        /// The six crates, in order: 0 burger, 1 bread, 2 to 5 the level's other ingredients.
        /// </summary>
        public List<MealPost> mealPostsList;

        private float remainingTime;
        private bool ticketsStarted;

        void Start()
        {
            Time.timeScale = 1f;
            timerRunning = false;
            remainingTime = LEVEL_TIME;

            ticketController.SetLevelTicket();
            ticketController.RestartTickets();
            GetComponent<KitchenConfig>().Load();
            orderTab.SetGameController(this);

            BurguerMaker burguerMaker = GetComponent<BurguerMaker>();
            for (int i = 0; i < mealPostsList.Count; i++)
            {
                mealPostsList[i].SetGameController(this);
                mealPostsList[i].SetBurguerMaker(burguerMaker);
                mealPostsList[i].SetOrderTab(orderTab);
                mealPostsList[i].SetSpriteList(Resources.GetSpriteListCrate(i, mealPostsList[i].typeMeal));
            }
            orderTab.ResetValues();

            // The level waits for the exercise and the order panel before its time runs.
            pauseTimer = true;
            mealOrderPanel.SetActive(false);
            editorWindowControl.OpenEjercicio();
        }

        void Update()
        {
            if (!timerRunning || pauseTimer) return;

            remainingTime -= Time.deltaTime;
            if (remainingTime <= 0) EndLevel();
        }

        public static bool IsTimerRunning()
        {
            return timerRunning;
        }

        /// <summary>
        /// Adds seconds to the level time, or takes them away when negative.
        /// </summary>
        public void IncrementTime(int seconds)
        {
            remainingTime += seconds;
        }

        private void EndLevel()
        {
            remainingTime = 0;
            timerRunning = false;
            puntuations.OnGameEnds();
            ticketController.ShowTicketsInfoEndGame();
        }

        /// <summary>
        /// Shows the stock left on the crate of that type.
        /// </summary>
        public void UpdateMealPostImage(MealStatus.TypeMeal typeMeal, int remaining)
        {
            foreach (MealPost mealPost in mealPostsList)
            {
                if (mealPost.typeMeal == typeMeal)
                    mealPost.ChangeStatusImage(remaining);
            }
        }

        /// <summary>
        /// The types of the crates in play; KitchenConfig switches off the crates a level does not
        /// use.
        /// </summary>
        public List<MealStatus.TypeMeal> GetTypeMealsCanUse()
        {
            List<MealStatus.TypeMeal> types = new List<MealStatus.TypeMeal>();
            foreach (MealPost mealPost in mealPostsList)
            {
                if (mealPost.gameObject.activeInHierarchy)
                    types.Add(mealPost.typeMeal);
            }
            return types;
        }

        public void CloseAnswerAndGoToMealOrderPanel()
        {
            editorWindowControl.gameObject.SetActive(false);
            mealOrderPanel.SetActive(true);
        }

        /// <summary>
        /// Closes the order panel and lets the level run; the ticket loop starts the first time.
        /// </summary>
        public void ReturnToGame()
        {
            mealOrderPanel.SetActive(false);
            pauseTimer = false;
            timerRunning = true;

            if (ticketsStarted) return;
            ticketsStarted = true;
            StartCoroutine(ticketController.TryingMultiTickets());
        }

        /// <summary>
        /// Keeps the stars and the points (ladrillos) of the level in PlayerPrefs.
        /// </summary>
        public void SaveGameProgress(int stars, int ladrillos)
        {
            PlayerPrefs.SetInt(Puntuations.STARS_KEY, stars);
            PlayerPrefs.SetInt(Puntuations.LADRILLOS_KEY, ladrillos);
        }
    }
}
