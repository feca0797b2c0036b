using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace TorreVik{
/// <summary>
/// One row of the restock panel for a single ingredient type. It has increment and decrement
/// buttons, a pack-count label and a cross sprite.
/// </summary>
public class MealOrderButton : MonoBehaviour
{
    //Script to one sprite of orderfood, change the color and the name, inc to four with the efect and save the index of the select meal, bread, burguer, letuce, tomato, cheese
    public OrderTab orderTab;
    public MealStatus.TypeMeal typeMeal;
    public TextMeshProUGUI nameTMP;
    public TextMeshProUGUI packTMP;
    public Button buttonIncrement;
    public Button buttonDecrement;
    public Image img;
    public SpriteRenderer crossSpr;
    public void ConfigButton(){
        // Metodo para configurar el boton
        bool canOrder = GetComponent<Button>().interactable;
        nameTMP.text = typeMeal.ToString();
        packTMP.text = "x" + UnitsPerPack();
        // Listeners are replaced, so configuring again never doubles a click.
        buttonIncrement.onClick.RemoveAllListeners();
        buttonIncrement.onClick.AddListener(() => orderTab.OrderMealButtonOnClick(typeMeal, true, buttonIncrement));
        buttonDecrement.onClick.RemoveAllListeners();
        buttonDecrement.onClick.AddListener(() => orderTab.OrderMealButtonOnClick(typeMeal, false, buttonDecrement));
        buttonIncrement.interactable = canOrder;
        buttonDecrement.interactable = canOrder;
        crossSpr.enabled = !canOrder;
    }

    int UnitsPerPack(){
        switch (typeMeal){
            case MealStatus.TypeMeal.Bread: return OrderTab.BREAD_UNITS_X_PACK;
            case MealStatus.TypeMeal.Burguer: return OrderTab.BURGUER_UNITS_X_PACK;
            case MealStatus.TypeMeal.Tomato: return OrderTab.TOMATO_UNITS_X_PACK;
            case MealStatus.TypeMeal.Cheese: return OrderTab.CHEESE_UNITS_X_PACK;
            case MealStatus.TypeMeal.Letuce: return OrderTab.LETUCE_UNITS_X_PACK;
            case MealStatus.TypeMeal.Onion: return OrderTab.ONION_UNITS_X_PACK;
            default: return 0;
        }
    }
}}
