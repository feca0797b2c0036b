using System.Collections.Generic;
using UnityEngine;

namespace TorreVik{
    /// <summary>
    /// Ingredient source for one TypeMeal. Its images follow the remaining stock, which is tracked
    /// by OrderTab.
    /// </summary>
    public class MealPost : MonoBehaviour
    {

        public GameController gameController;
        public BurguerMaker burguerMaker;
        public OrderTab orderTab;
        public DragControl dragControl;
        public MealStatus.TypeMeal typeMeal;
        public List<UnityEngine.Sprite> spriteList;

        /// <summary>
        /// _remaining of 0 shows the empty image, and the maximum shows the full one.
        /// </summary>
        public void ChangeStatusImage(int _remaining){
            // nos da un int de la comida que hay y cambia la imagen en base a esto, si llega a 0, deja la imagen en blanco, si llega a maximo, pone imagen llena de comidas
            GetComponent<SpriteRenderer>().sprite = spriteList[Mathf.Clamp(_remaining, 0, spriteList.Count - 1)];
        }

        public void SetSpriteList(List<Sprite> _sprList){
            // Se establece la lista
            spriteList = _sprList;
        }

        public void PutMealOnPosition(GameObject _meal){
            // Pone en central absoluto el objeto que viene de Meal
            _meal.transform.position = transform.position;
            GetComponent<MealPostDragging>().SetMealInstantiaded(_meal);
        }

        public void SetGameController(GameController gc){
            // se establece el game controller
            gameController = gc;
        }
        public void SetBurguerMaker(BurguerMaker bm){
            // se establece el burguerMaker
            burguerMaker = bm;
        }

        public void SetOrderTab(OrderTab ot){
            // se establece la ordertab
            orderTab = ot;
        }

        /// <summary>
        /// Must refuse to hand out a meal when the remaining count for typeMeal is 0.
        /// </summary>
        public void GetMeal(){
            // Obtener un Meal de un posicion del BurguerMAker que sea el componente del post, indicando el typeMeal y las listas correspondientes, no dejar hacerlo si llega a 0 los restantes
            if (!orderTab.CanGetMealByType(typeMeal)) return;
            burguerMaker.MakeNewMeal(this);
            orderTab.TextAnimationGetMeal(typeMeal);
            orderTab.UpdateRemainingMeal(typeMeal, -1);
        }
    }
}
