/*
 * Runs an ingredient ordering panel for a burger game. Players pick packs of six ingredients, see
 * a running coin total, and on closing pay from the wallet and turn the packs into stock. Click
 * handlers change pending pack counts and the static coinsToSpend through UpdateMealToAddTMP,
 * checking the wallet before each addition. CloseOrderTab converts pending packs to units with
 * UpdateRemainingMeal, which also reports each new count to the game controller. ResetValues must
 * run before the tweened labels can be shown. SetGameController must run before any stock update
 * or close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using DG.Tweening;

namespace TorreVik
{
    public partial class OrderTab : MonoBehaviour
    {

        /// <summary>
        /// Price in coins of one pack of each ingredient. These values are checked against the
        /// wallet and added to coinsToSpend on every click.
        /// Costs and pack sizes are paired by ingredient. For example, bread costs 1 and gives 4
        /// units, and burger costs 2 and gives 2 units.
        /// </summary>
        public const int BREAD_COST       = 1;
        public const int BURGUER_COST     = 2;
        public const int TOMATO_COST      = 2;
        public const int CHEESE_COST      = 2;
        public const int LETUCE_COST      = 2;
        public const int ONION_COST       = 2;
        
        /// <summary>
        /// CloseOrderTab multiplies each pending pack count by these; for example, 3 bread packs
        /// become 3 * 4 = 12 bread units and 3 burger packs become 3 * 2 = 6.
        /// </summary>
        public const int BREAD_UNITS_X_PACK       = 4;
        public const int BURGUER_UNITS_X_PACK     = 2;
        public const int TOMATO_UNITS_X_PACK      = 4;
        public const int CHEESE_UNITS_X_PACK      = 4;
        public const int LETUCE_UNITS_X_PACK      = 4;
        public const int ONION_UNITS_X_PACK       = 4;
        
        /// <summary>
        /// Static, so every instance shares this list and it lasts between openings. Add appends on
        /// every click, so a type can appear more than once. Remove drops only the first match.
        /// </summary>
        // Types to order
        public static List<MealStatus.TypeMeal> typesToOrder = new List<MealStatus.TypeMeal>();
        /// <summary>
        /// Set only through SetGameController. UpdateRemainingMeal, CloseOrderTab and the alert
        /// confirm button all call into it, so it must be assigned before any of them run.
        /// </summary>
        private GameController gameController;
        BurguerMaker burguerMaker;
        public Wallet wallet; //Wallet(CanvasGroup) que pertenece a OrderTab
        
        // RemainingFood numbers
        public TextMeshProUGUI remainBreadTMP;
        public TextMeshProUGUI remainBurguerTMP;
        public TextMeshProUGUI remainTomatoTMP;
        public TextMeshProUGUI remainCheeseTMP;
        public TextMeshProUGUI remainLetuceTMP;
        public TextMeshProUGUI remainOnionTMP;

        /// <summary>
        /// Current stock in units for each ingredient. CanGetMealByType reads these,
        /// UpdateRemainingMeal changes them, and ResetValues zeroes them.
        /// </summary>
        private int remainingBread;
        private int remainingBurguer;
        private int remainingTomato;
        private int remainingCheese;
        private int remainingLetuce;
        private int remainingOnion;

        /// <summary>
        /// Pending packs, not units, chosen since the last reset. Clicks change them by one,
        /// CloseOrderTab converts them to units, and ResetMealsToAdd clears them.
        /// </summary>
        private int breadToAdd;
        private int burgerToAdd;
        private int tomatoToAdd;
        private int cheeseToAdd;
        private int letuceToAdd;
        private int onionToAdd;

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

        // coinToSpend
        public SpriteRenderer coinToSpendSpr;
        /// <summary>
        /// Local position of the coin sprite recorded in Start. It is passed to NoMoneyAnimation
        /// when a purchase is refused.
        /// </summary>
        Vector3 iniPosCoinSpend;

        
        /// <summary>
        /// Static, so the pending total is shared by every instance. CloseOrderTab charges this
        /// amount to the wallet and then sets it to 0.
        /// </summary>
        public static int coinsToSpend = 0;
        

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
        
        /// <summary>
        /// Target scales for the pop-up sprites, captured in HideTextAnimation. Until ResetValues
        /// has run they keep their default of zero, so both text animations would grow a sprite to
        /// zero size and it would stay invisible.
        /// </summary>
        Vector3 inc1EndScaleBread;
        Vector3 inc1EndScaleBurguer;
        Vector3 inc1EndScaleTomato;
        Vector3 inc1EndScaleCheese;
        Vector3 inc1EndScaleLetuce;
        Vector3 inc1EndScaleOnion;

        [Header("Alert Panel")]
        public GameObject alertPanel;
        public TextMeshProUGUI alertTMP;
        public Button cancelarBtn;
        public Button confirmarBtn;

        /// <summary>
        /// Runs once, before any refused purchase can occur, so NoMoneyAnimation always receives a
        /// recorded position.
        /// </summary>
        void Start()
        {
            iniPosCoinSpend = coinToSpendSpr.transform.localPosition;
        }

        /// <summary>
        /// Makes each order button clickable only if its MealOrderButton type is in types. Every
        /// button in mealsToOrderBtn must carry a MealOrderButton component.
        /// </summary>
        public void SetTypesToOrder(List<MealStatus.TypeMeal> types)
        {
            // Establece los tipos
            foreach (var btn in mealsToOrderBtn)
            {
                if (types.Contains(btn.GetComponent<MealOrderButton>().typeMeal))
                {
                    Debug.Log(string.Format("Types: {0}",btn.GetComponent<MealOrderButton>().typeMeal));
                    btn.interactable = true;
                }
                else
                {
                    btn.interactable = false;
                }
                // Runs for every button, enabled or not, so each button refreshes after its
                // interactable flag changes.
                btn.GetComponent<MealOrderButton>().ConfigButton();
            }
        }

        /// <summary>
        /// Zeroes all stock and the pending coin total and writes the cost labels from the
        /// constants. It also clears pending packs and parks the pop-up sprites. The static
        /// typesToOrder list is not cleared here.
        /// </summary>
        public void ResetValues()
        {
            // resetear los valores
            remainingBread = 0;
            remainingBurguer = 0;
            remainingTomato = 0;
            remainingCheese = 0;
            remainingLetuce = 0;
            remainingOnion = 0;
            
            remainBreadTMP.text = "x" + remainingBread.ToString();
            remainBurguerTMP.text = "x" + remainingBurguer.ToString();
            remainTomatoTMP.text = "x" + remainingTomato.ToString();
            remainCheeseTMP.text = "x" + remainingCheese.ToString();
            remainLetuceTMP.text = "x" + remainingLetuce.ToString();
            remainOnionTMP.text = "x" + remainingOnion.ToString();
            
            // Only the label is set directly. No count-up coroutine runs for it.
            coinsToSpend = 0;
            coinsToSpendTMP.text = coinsToSpend.ToString(); 

            breadCostTMP.text = BREAD_COST.ToString();
            burguerCostTMP.text = BURGUER_COST.ToString();
            tomatoCostTMP.text = TOMATO_COST.ToString();
            cheeseCostTMP.text = CHEESE_COST.ToString();
            letuceCostTMP.text = LETUCE_COST.ToString();
            onionCostTMP.text = ONION_COST.ToString();
            // HideTextAnimation comes last so the remaining-count labels already hold their new
            // text when their positions are read.
            ResetMealsToAdd();
            HideTextAnimation();
        }
        
        void HideTextAnimation()
        {
            // Captures each sprite's current scale as the size the later animations grow back to.
            // This must happen before the zero-scale calls below, or the stored size would be
            // lost.
            inc1EndScaleBread = inc1Bread.transform.localScale;
            inc1EndScaleBurguer = inc1Burguer.transform.localScale;
            inc1EndScaleTomato = inc1Tomato.transform.localScale;
            inc1EndScaleCheese = inc1Cheese.transform.localScale;
            inc1EndScaleLetuce = inc1Letuce.transform.localScale;
            inc1EndScaleOnion = inc1Onion.transform.localScale;
            
            //Scale 0
            inc1Bread.transform.DOScale(0,0);
            // Zero-duration tweens shrink each sprite to nothing and park it at the x of
            // textAnimPositionX and the y and z of its ingredient's remaining-count label.
            inc1Bread.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainBreadTMP.transform.position.y, remainBreadTMP.transform.position.z),0);
            
            inc1Burguer.transform.DOScale(0,0);
            inc1Burguer.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainBurguerTMP.transform.position.y, remainBurguerTMP.transform.position.z),0);
            
            inc1Tomato.transform.DOScale(0,0);
            inc1Tomato.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainTomatoTMP.transform.position.y, remainTomatoTMP.transform.position.z), 0);
            
            inc1Cheese.transform.DOScale(0,0);
            inc1Cheese.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainCheeseTMP.transform.position.y, remainCheeseTMP.transform.position.z),0);
            
            inc1Letuce.transform.DOScale(0,0);
            inc1Letuce.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainLetuceTMP.transform.position.y, remainLetuceTMP.transform.position.z),0);
            
            inc1Onion.transform.DOScale(0,0);
            inc1Onion.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainOnionTMP.transform.position.y, remainOnionTMP.transform.position.z), 0);
            
            get1Bread.transform.DOScale(0,0);
            get1Bread.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainBreadTMP.transform.position.y, remainBreadTMP.transform.position.z),0);
            
            get1Burguer.transform.DOScale(0,0);
            get1Burguer.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainBurguerTMP.transform.position.y, remainBurguerTMP.transform.position.z),0);
            
            get1Tomato.transform.DOScale(0,0);
            get1Tomato.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainTomatoTMP.transform.position.y, remainTomatoTMP.transform.position.z), 0);
            
            get1Cheese.transform.DOScale(0,0);
            get1Cheese.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainCheeseTMP.transform.position.y, remainCheeseTMP.transform.position.z),0);
            
            get1Letuce.transform.DOScale(0,0);
            get1Letuce.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainLetuceTMP.transform.position.y, remainLetuceTMP.transform.position.z),0);
            
            get1Onion.transform.DOScale(0,0);
            get1Onion.transform.DOMove(new Vector3(textAnimPositionX.position.x, remainOnionTMP.transform.position.y, remainOnionTMP.transform.position.z), 0);

        }

        public void SetGameController(GameController gc)
        {
            // Se establece el controller
            gameController = gc;
        }

        public void SetBurguerMaker(BurguerMaker bm)
        {
            // se establece el bm
            burguerMaker = bm;
        }

        /// <summary>
        /// True only when the stock of the given ingredient is at least 1. None and any other value
        /// fall to the default and return false.
        /// </summary>
        public bool CanGetMealByType(MealStatus.TypeMeal typeMeal)
        {
            // Si hay pan en funcion del mealtype, true
            switch(typeMeal)
            {
                case (MealStatus.TypeMeal.Bread):
                    return remainingBread > 0;
                case (MealStatus.TypeMeal.Burguer):
                    return remainingBurguer > 0;
                case (MealStatus.TypeMeal.Tomato):
                    return remainingTomato > 0;
                case (MealStatus.TypeMeal.Cheese):
                    return remainingCheese > 0;
                case (MealStatus.TypeMeal.Letuce):
                    return remainingLetuce > 0;
                case (MealStatus.TypeMeal.Onion):
                    return remainingOnion > 0;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Plays a three-step tween on the ingredient's increase sprite. It grows to its stored
        /// scale over 0.5 s, moves to the x of textAnimPositionX over 0.25 s keeping its y and z,
        /// then shrinks to zero over 0.5 s, about 1.25 s in total.
        /// </summary>
        public void TextAnimationIncMeal(MealStatus.TypeMeal _typeMeal)
        {
            // Startea el anim de aumento de restantes
            SpriteRenderer sprToAnim;
            Debug.Log(string.Format("INC: {0}",_typeMeal.ToString()));
            Vector3 endScale;
            switch(_typeMeal)
            {
                case (MealStatus.TypeMeal.Bread):
                    sprToAnim = inc1Bread;
                    endScale = inc1EndScaleBread;
                   break;
                case (MealStatus.TypeMeal.Burguer):
                    sprToAnim = inc1Burguer;
                    endScale = inc1EndScaleBurguer;
                   break;
                case (MealStatus.TypeMeal.Tomato):
                    sprToAnim = inc1Tomato;
                    endScale = inc1EndScaleTomato;
                   break;
                case (MealStatus.TypeMeal.Cheese):
                    sprToAnim = inc1Cheese;
                    endScale = inc1EndScaleCheese;
                   break;
                case (MealStatus.TypeMeal.Letuce):
                    sprToAnim = inc1Letuce;
                    endScale = inc1EndScaleLetuce;
                   break;
                case (MealStatus.TypeMeal.Onion):
                    sprToAnim = inc1Onion;
                    endScale = inc1EndScaleOnion;
                   break;
                
                // None and any unknown type animate the bread sprite.
                default:
                    sprToAnim = inc1Bread;
                    endScale = inc1EndScaleBread;
                   break;
            }
            // Each step starts only in the completion callback of the one before, so the steps
            // play in sequence rather than together.
            sprToAnim.transform.DOScale(endScale, 0.5f).OnComplete(() =>
            {
                sprToAnim.transform.DOMove(new Vector3(textAnimPositionX.position.x, sprToAnim.transform.position.y, sprToAnim.transform.position.z), 0.25f).OnComplete(() =>
                {
                    sprToAnim.transform.DOScale(0, 0.5f);
                });
            });
        }
        
        /// <summary>
        /// Works like TextAnimationIncMeal but on the get1 sprites. It reuses the inc1 end scales,
        /// so both sprite sets of an ingredient grow to the size the increase sprite had when
        /// HideTextAnimation ran.
        /// </summary>
        public void TextAnimationGetMeal(MealStatus.TypeMeal _typeMeal)
        {
            // Startea el anim de cuando se obtiene el meal
            SpriteRenderer sprToAnim;
            Vector3 endScale;
            switch(_typeMeal)
            {
                case (MealStatus.TypeMeal.Bread):
                    sprToAnim = get1Bread;
                    // The bread get sprite grows to the bread increase sprite's stored scale. The
                    // cases below pair each ingredient the same way.
                    endScale = inc1EndScaleBread;
                   break;
                case (MealStatus.TypeMeal.Burguer):
                    sprToAnim = get1Burguer;
                    endScale = inc1EndScaleBurguer;
                   break;
                case (MealStatus.TypeMeal.Tomato):
                    sprToAnim = get1Tomato;
                    endScale = inc1EndScaleTomato;
                   break;
                case (MealStatus.TypeMeal.Cheese):
                    sprToAnim = get1Cheese;
                    endScale = inc1EndScaleCheese;
                   break;
                case (MealStatus.TypeMeal.Letuce):
                    sprToAnim = get1Letuce;
                    endScale = inc1EndScaleLetuce;
                   break;
                case (MealStatus.TypeMeal.Onion):
                    sprToAnim = get1Onion;
                    endScale = inc1EndScaleOnion;
                   break;
                
                default:
                    sprToAnim = get1Bread;
                    endScale = inc1EndScaleBread;
                   break;
            }
            sprToAnim.transform.DOScale(endScale, 0.5f).OnComplete(() =>
            {
                sprToAnim.transform.DOMove(new Vector3(textAnimPositionX.position.x, sprToAnim.transform.position.y, sprToAnim.transform.position.z), 0.25f).OnComplete(() =>
                {
                    sprToAnim.transform.DOScale(0, 0.5f);
                });
            });
        }

        /// <summary>
        /// Adds toIncrement units to every entry in typesToOrder. A type listed twice is credited
        /// twice; for example, Bread listed twice with toIncrement 1 raises bread stock by 2.
        /// </summary>
        public void MealsToIncrement(int toIncrement)
        {
            // An empty list changes nothing.
            foreach (var type in typesToOrder)
            {
                UpdateRemainingMeal(type, toIncrement);
            }
            
        }

        /// <summary>
        /// The two coroutines get coinsToSpend's value at the moment they start. Zeroing the field
        /// right after does not change the animated count-down or the amount charged, which is
        /// -coinsToSpend.
        /// </summary>
        public void CloseOrderTab()
        {
            // se cierra con el SetActive
            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, 0));
            StartCoroutine(wallet.IncrementWalletCoins(-coinsToSpend, false));
            coinsToSpend = 0;
            
            // Pending packs become stock here, each pack count times its units per pack; for
            // example, 2 tomato packs add 8 tomato units. Ingredients with 0 packs still refresh
            // their label and post image.
            UpdateRemainingMeal(MealStatus.TypeMeal.Bread,breadToAdd*BREAD_UNITS_X_PACK);
            UpdateRemainingMeal(MealStatus.TypeMeal.Burguer,burgerToAdd*BURGUER_UNITS_X_PACK);
            UpdateRemainingMeal(MealStatus.TypeMeal.Tomato,tomatoToAdd*TOMATO_UNITS_X_PACK);
            UpdateRemainingMeal(MealStatus.TypeMeal.Cheese,cheeseToAdd*CHEESE_UNITS_X_PACK);
            UpdateRemainingMeal(MealStatus.TypeMeal.Letuce,letuceToAdd*LETUCE_UNITS_X_PACK);
            UpdateRemainingMeal(MealStatus.TypeMeal.Onion,onionToAdd*ONION_UNITS_X_PACK);
            
            // ResetMealsToAdd runs after the conversions above, because those read the pending
            // counts it clears.
            gameController.ReturnToGame();
            ResetMealsToAdd();
        }

        /// <summary>
        /// Adds toIncrement units, which may be negative, to one ingredient. It rewrites that
        /// ingredient's "x" label and passes the new count to gameController.UpdateMealPostImage.
        /// </summary>
        public void UpdateRemainingMeal(MealStatus.TypeMeal typeMeal, int toIncrement)
        {
            // Edita el int de los remaining y le da la funcionalidad despueses de containerFood el setactive
            switch(typeMeal)
            {
                case (MealStatus.TypeMeal.Bread):
                    remainingBread += toIncrement;
                    remainBreadTMP.text = "x" + remainingBread.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingBread);
                    break;
                case (MealStatus.TypeMeal.Burguer):
                    remainingBurguer += toIncrement;
                    remainBurguerTMP.text = "x" + remainingBurguer.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingBurguer);
                    break;
                case (MealStatus.TypeMeal.Tomato):
                    remainingTomato += toIncrement;
                    remainTomatoTMP.text = "x" + remainingTomato.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingTomato);
                    break;
                case (MealStatus.TypeMeal.Cheese):
                    remainingCheese += toIncrement;
                    remainCheeseTMP.text = "x" + remainingCheese.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingCheese);
                    break;
                case (MealStatus.TypeMeal.Letuce):
                    remainingLetuce += toIncrement;
                    remainLetuceTMP.text = "x" + remainingLetuce.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingLetuce);
                    break;
                case (MealStatus.TypeMeal.Onion):
                    remainingOnion += toIncrement;
                    remainOnionTMP.text = "x" + remainingOnion.ToString();
                    gameController.UpdateMealPostImage(typeMeal, remainingOnion);
                    break;
                // None applies the same increment to all six ingredients. The labels are updated
                // first, then each ingredient's post image in turn.
                case (MealStatus.TypeMeal.None):
                    remainingBread +=  toIncrement;
                    remainBreadTMP.text = "x" + remainingBread.ToString();

                    remainingBurguer += toIncrement;
                    remainBurguerTMP.text = "x" + remainingBurguer.ToString();

                    remainingTomato += toIncrement;
                    remainTomatoTMP.text = "x" + remainingTomato.ToString();

                    remainingCheese += toIncrement;
                    remainCheeseTMP.text = "x" + remainingCheese.ToString();

                    remainingLetuce += toIncrement;
                    remainLetuceTMP.text = "x" + remainingLetuce.ToString();

                    remainingOnion += toIncrement;
                    remainOnionTMP.text = "x" + remainingOnion.ToString();
                    
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Bread, remainingBread);
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Burguer, remainingBurguer);
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Tomato, remainingTomato);
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Cheese, remainingCheese);
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Letuce, remainingLetuce);
                    gameController.UpdateMealPostImage(MealStatus.TypeMeal.Onion, remainingOnion);
                    break;
                }
        }

        /// <summary>
        /// Updates the pending pack counts and the coin total, then records in typesToOrder only a
        /// pack that was really added or taken off.
        /// </summary>
        // Show in order food the amount of types to add for win more money tha you spend
        public void OrderMealButtonOnClick(MealStatus.TypeMeal type, bool _toAdd, Button _btn)
        {
            // selecciona lo que sea seguin el btn seleccionado y el true o false del aadir o no. Tambin actualiza el precio con el campito abajo izquierda
            int spent = coinsToSpend;
            // The total is compared before and after this call to tell whether a pack was really
            // added or removed. A refused or empty click leaves the total unchanged and records
            // nothing.
            UpdateMealToAddTMP(type, _toAdd, _btn);
            if(coinsToSpend > spent)
                typesToOrder.Add(type);
            else if(coinsToSpend < spent)
                typesToOrder.Remove(type);
        }

        /// <summary>
        /// Changes one ingredient's pending pack count by one in the direction _toAdd gives. It
        /// keeps coinsToSpend equal to the sum of pending packs times their costs and refreshes
        /// that ingredient's count label in every case.
        /// </summary>
        private void UpdateMealToAddTMP(MealStatus.TypeMeal type, bool _toAdd, Button _btn)
        {
            // Set to false only when an addition is refused for lack of coins. That triggers the
            // no-money animation at the end.
            bool haveEnoughCoin = true;
            switch(type)
            {
                case (MealStatus.TypeMeal.Bread):
                    if(_toAdd)
                    {
                        // The check covers the whole pending order plus this pack. For example,
                        // with 3 coins already pending, a cheese pack is checked at 5.
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + BREAD_COST))
                        {
                            breadToAdd += 1;
                            // The count-up coroutine is given the old and new totals before the
                            // field changes, so it animates from the value shown to the new one.
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + BREAD_COST));
                            coinsToSpend += BREAD_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        // Removing is ignored at zero packs, so neither the count nor coinsToSpend
                        // can fall below what the pending packs cost.
                        if(breadToAdd > 0)
                        {
                            breadToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - BREAD_COST));
                            coinsToSpend -= BREAD_COST;
                        }
                    }
                    // The label is rewritten even when nothing changed, for example after a
                    // refused add.
                    breadToAddTMP.text = string.Format("{0}", breadToAdd);
                    break;
                case (MealStatus.TypeMeal.Burguer):
                    if(_toAdd)
                    {
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + BURGUER_COST))
                        {
                            burgerToAdd += 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + BURGUER_COST));
                            coinsToSpend += BURGUER_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        if(burgerToAdd > 0)
                        {
                            burgerToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - BURGUER_COST));
                            coinsToSpend -= BURGUER_COST;
                        }
                    }
                    burguerToAddTMP.text = string.Format("{0}", burgerToAdd);
                    break;
                case (MealStatus.TypeMeal.Tomato):
                    if(_toAdd)
                    {
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + TOMATO_COST))
                        {
                            tomatoToAdd += 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + TOMATO_COST));
                            coinsToSpend += TOMATO_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        if(tomatoToAdd > 0)
                        {
                            tomatoToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - TOMATO_COST));
                            coinsToSpend -= TOMATO_COST;
                        }
                    }
                    tomatoToAddTMP.text = string.Format("{0}", tomatoToAdd);
                    break;
                case (MealStatus.TypeMeal.Cheese):
                    if(_toAdd)
                    {
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + CHEESE_COST))
                        {
                            cheeseToAdd += 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + CHEESE_COST));
                            coinsToSpend += CHEESE_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        if(cheeseToAdd > 0)
                        {
                            cheeseToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - CHEESE_COST));
                            coinsToSpend -= CHEESE_COST;
                        }
                    }
                    cheeseToAddTMP.text = string.Format("{0}", cheeseToAdd);
                    break;
                case (MealStatus.TypeMeal.Letuce):
                    if(_toAdd)
                    {
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + LETUCE_COST))
                        {
                            letuceToAdd += 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + LETUCE_COST));
                            coinsToSpend += LETUCE_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        if(letuceToAdd > 0)
                        {
                            letuceToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - LETUCE_COST));
                            coinsToSpend -= LETUCE_COST;
                        }
                    }
                    letuceToAddTMP.text = string.Format("{0}", letuceToAdd);
                    break;
                case (MealStatus.TypeMeal.Onion):
                    if(_toAdd)
                    {
                        if(Wallet.HaveEnoughCoinsToBuy(coinsToSpend + ONION_COST))
                        {
                            onionToAdd += 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend + ONION_COST));
                            coinsToSpend += ONION_COST;
                        }
                        else
                            haveEnoughCoin = false;
                    }
                    else
                    {
                        if(onionToAdd > 0)
                        {
                            onionToAdd -= 1;
                            StartCoroutine(UpdateTMPCount(coinsToSpendTMP,coinsToSpend, coinsToSpend - ONION_COST));
                            coinsToSpend -= ONION_COST;
                        }
                    }
                    onionToAddTMP.text = string.Format("{0}", onionToAdd);
                    break;
            }

            // Only a refused addition plays this. Removing at zero packs fails with no feedback.
            if(!haveEnoughCoin)
            {
                wallet.NoMoneyAnimation(_btn,coinToSpendSpr.gameObject, iniPosCoinSpend);
            }
        }
        /// <summary>
        /// Counts a label from _iniValue to _targetPoints over 0.25 s. The text is written only
        /// when the rounded value changes. For example, counting 3 to 5 shows 4 at about the
        /// halfway point and 5 at the end.
        /// </summary>
        IEnumerator UpdateTMPCount(TextMeshProUGUI _TMP, int _iniValue, int _targetPoints)
        {
            float duration = 0.25f;
            float elapsed = 0;
            
            int _coins = _iniValue;
            int lastCoins = _coins;

            while (elapsed < duration)
            {
                elapsed += Time.deltaTime;
                float progress = Mathf.Clamp01(elapsed / duration);

                // Progress is clamped to 1 on the last frame, so the loop always ends with _coins
                // equal to _targetPoints.
                _coins = Mathf.RoundToInt(Mathf.Lerp(_iniValue, _targetPoints, progress));

                if(_coins != lastCoins)
                {
                    lastCoins = _coins;
                    _TMP.text = _coins.ToString();
                }


                yield return null;
            }
            // Writes the final value even if it matches the label. If duration were 0 the loop
            // would be skipped and this would show _iniValue.
            _TMP.text = _coins.ToString();
        }

        /// <summary>
        /// Clears only the pending pack counts and their labels. coinsToSpend and typesToOrder are
        /// left as they are.
        /// </summary>
        public void ResetMealsToAdd()
        {
            // reset de todo a 0
            breadToAddTMP.text = string.Format("{0}", 0);
            breadToAdd = 0;
            burguerToAddTMP.text = string.Format("{0}", 0);
            burgerToAdd = 0;
            tomatoToAddTMP.text = string.Format("{0}", 0);
            tomatoToAdd = 0;
            cheeseToAddTMP.text = string.Format("{0}", 0);
            cheeseToAdd = 0;
            letuceToAddTMP.text = string.Format("{0}", 0);
            letuceToAdd = 0;
            onionToAddTMP.text = string.Format("{0}", 0);
            onionToAdd = 0;
        }

        /// <summary>
        /// Old listeners are removed first, so opening the panel again does not stack extra
        /// callbacks.
        /// </summary>
        // paneles abajo
        public void ShowAlertPanelToCloseAnswer(string _text)
        {
            // Mostramos el alert panel
            alertTMP.text = _text;
            // The panel is shown before listeners are wired. Both buttons are rewired every time
            // it opens.
            alertPanel.SetActive(true);
            
            cancelarBtn.onClick.RemoveAllListeners();
			cancelarBtn.onClick.AddListener(() => 
			{
				CloseAlertPanel();
			});
            
            confirmarBtn.onClick.RemoveAllListeners();
			// The confirm button first calls the game controller's
			// CloseAnswerAndGoToMealOrderPanel and then hides this panel. The listeners run in the
			// order they were added.
			confirmarBtn.onClick.AddListener(() => 
			{
				gameController.CloseAnswerAndGoToMealOrderPanel();
			});
            confirmarBtn.onClick.AddListener(() => 
			{
				CloseAlertPanel();
			});
        }
        
        /// <summary>
        /// Clears the message before hiding the panel, so an old message does not appear the next
        /// time it opens.
        /// </summary>
        public void CloseAlertPanel()
        {
            // Lo desactivamos
            alertTMP.text = string.Empty;
            alertPanel.SetActive(false);
        }
    }
}
