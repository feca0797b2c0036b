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
    }
}}
