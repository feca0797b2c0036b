using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace TorreVik
{
    public class DishesCleanPost : MonoBehaviour
    {

        public BurguerMaker burguerMaker;

        /// <summary>
        /// Starts at 4. It is also the sprite index, so sprites needs an entry for every count from
        /// 0 up to the maximum.
        /// </summary>
        private int numOfCleanDishes = 4;

        public List<Sprite> sprites;
        public SpriteRenderer image;

        // Start is called before the first frame update
        void Start()
        {

        }

        public void SetMaxCleanDishes(int _numOfCleanDishes){
            numOfCleanDishes = _numOfCleanDishes;
            UpdateImage();
        }

        public void SetBurguerMaker(BurguerMaker bm){
            burguerMaker = bm;
        }

        public void MakeNewDish(){
            // No plate spawns when the stack is empty.
            if(numOfCleanDishes <= 0) return;

            GameObject dishCleanDragging = Instantiate(Resources.dishClean);
            PutDishOnPosition(dishCleanDragging);
            
            dishCleanDragging.transform.SetParent(transform);
            dishCleanDragging.transform.DOScale(6f,0f );

            // Counts one plate as taken and lights up the dishes that can receive it.
            IncCleanDishes(-1);
            dishCleanDragging.GetComponent<DishClean>().SetBurguerMaker(burguerMaker);
            burguerMaker.ShineAvailabeDishes();
        }

        public void DisableShineFXDishes(){
            burguerMaker.DisableShineDishes();
        }

        public void IncCleanDishes(int increment){
            numOfCleanDishes += increment;
            UpdateImage();
        }

        private void UpdateImage(){

            // For example, 3 clean dishes shows sprites[3].
            image.sprite = sprites[numOfCleanDishes];
        }

        public void PutDishOnPosition(GameObject _dishClean){
            Vector3 mousePos = Input.mousePosition;
            mousePos.z = Camera.main.nearClipPlane + 1f; // Ajuste de profundidad si es necesario

            _dishClean.transform.position = Camera.main.ScreenToWorldPoint(mousePos);

            GetComponent<DishCleanDragging>().SetDishInstantiaded(_dishClean);

        }


    }
}
