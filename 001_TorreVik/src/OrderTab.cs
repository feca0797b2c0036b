using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// Restock panel. The player spends coins on packs of ingredients, and each confirmed pack adds
    /// its units to the remaining stock.
    /// </summary>
    public class OrderTab : MonoBehaviour
    {
        /// <summary>
        /// Costs and pack sizes are paired by ingredient. For example, bread costs 1 and gives 4
        /// units, and burger costs 2 and gives 2 units.
        /// </summary>
        public const int BREAD_COST = 1;
        public const int BURGUER_COST = 2;
        public const int TOMATO_COST = 2;
        public const int CHEESE_COST = 2;
        public const int LETUCE_COST = 2;
        public const int ONION_COST = 2;
        public const int BREAD_UNITS_X_PACK = 4;
        public const int BURGUER_UNITS_X_PACK = 2;
        public const int TOMATO_UNITS_X_PACK = 4;
        public const int CHEESE_UNITS_X_PACK = 4;
        public const int LETUCE_UNITS_X_PACK = 4;
        public const int ONION_UNITS_X_PACK = 4;

        public Wallet wallet; //Wallet(CanvasGroup) que pertenece a OrderTab

        // RemainingFood numbers
        public TextMeshProUGUI remainBreadTMP;
        public TextMeshProUGUI remainBurguerTMP;
        public TextMeshProUGUI remainTomatoTMP;
        public TextMeshProUGUI remainCheeseTMP;
        public TextMeshProUGUI remainLetuceTMP;
        public TextMeshProUGUI remainOnionTMP;

        // Numbers of meals to add
        public TextMeshProUGUI breadToAddTMP;
        public TextMeshProUGUI burguerToAddTMP;
        public TextMeshProUGUI tomatoToAddTMP;
        public TextMeshProUGUI cheeseToAddTMP;
        public TextMeshProUGUI letuceToAddTMP;
        public TextMeshProUGUI onionToAddTMP;

        // Meals to order 
        public List<Button> mealsToOrderBtn;

        // Meals cost
        public TextMeshProUGUI breadCostTMP;
        public TextMeshProUGUI burguerCostTMP;
        public TextMeshProUGUI tomatoCostTMP;
        public TextMeshProUGUI cheeseCostTMP;
        public TextMeshProUGUI letuceCostTMP;
        public TextMeshProUGUI onionCostTMP;

        // Types to order
        public static List<MealStatus.TypeMeal> typesToOrder;

        // coinToSpend
        public SpriteRenderer coinToSpendSpr;
        /// <summary>
        /// Static and shared like typesToOrder. ResetMealsToAdd and ResetValues must clear it, or
        /// coins carry over.
        /// </summary>
        public static int coinsToSpend;
        public TextMeshProUGUI coinsToSpendTMP;

        // AnimOnClick
        public SpriteRenderer inc1Bread;
        public SpriteRenderer inc1Burguer;
        public SpriteRenderer inc1Tomato;
        public SpriteRenderer inc1Cheese;
        public SpriteRenderer inc1Letuce;
        public SpriteRenderer inc1Onion;

        public SpriteRenderer get1Bread;
        public SpriteRenderer get1Burguer;
        public SpriteRenderer get1Tomato;
        public SpriteRenderer get1Cheese;
        public SpriteRenderer get1Letuce;
        public SpriteRenderer get1Onion;
        public Transform textAnimPositionX;

        [Header("Alert Panel")]
        public GameObject alertPanel;
        public TextMeshProUGUI alertTMP;
        public Button cancelarBtn;
        public Button confirmarBtn;

        public void SetTypesToOrder(List<MealStatus.TypeMeal> types){
            // Establece los tipos
        }

        public void ResetValues(){
            // resetear los valores
        }

        public void SetGameController(GameController gc){
            // Se establece el controller
        }

        public void SetBurguerMaker(BurguerMaker bm){
            // se establece el bm
        }

        /// <summary>
        /// As shown it always returns true.
        /// </summary>
        public bool CanGetMealByType(MealStatus.TypeMeal typeMeal){
            // Si hay pan en funcion del mealtype, true
            return true;
        }

        /// <summary>
        /// Waits in real time, so the counter animation also runs while Time.timeScale is 0.
        /// </summary>
        IEnumerator UpdateRemainingTMP(int _iniValue, int _targetPoints, TextMeshProUGUI _TMP){
            //Animacin del UpdateremainingMealTMP
            yield return new WaitForSecondsRealtime(0.1f);
        }

        public void TextAnimationIncMeal(MealStatus.TypeMeal _typeMeal){
            // Startea el anim de aumento de restantes
        }

        public void TextAnimationGetMeal(MealStatus.TypeMeal _typeMeal){
            // Startea el anim de cuando se obtiene el meal
        }

        public void MealsToIncrement(int toIncrement){
        }

        public void CloseOrderTab(){
            // se cierra con el SetActive
        }

        public void UpdateRemainingMeal(MealStatus.TypeMeal typeMeal, int toIncrement){
            // Edita el int de los remaining y le da la funcionalidad despueses de containerFood el setactive
        }

        // Show in order food the amount of types to add for win more money tha you spend
        public void OrderMealButtonOnClick(MealStatus.TypeMeal type, bool _toAdd, Button _btn){
            // selecciona lo que sea seguin el btn seleccionado y el true o false del aadir o no. Tambin actualiza el precio con el campito abajo izquierda
        }

        public void ResetMealsToAdd(){
            // reset de todo a 0
        }

        // paneles abajo
        public void ShowAlertPanelToCloseAnswer(string _text){
            // Mostramos el alert panel
        }
        public void CloseAlertPanel(){
            // Lo desactivamos
        }
    }
}
