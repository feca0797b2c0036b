using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// Basket of clean plates. The sprites list holds the images the instantiate step can give each
    /// new plate.
    /// </summary>
    public class DishesCleanPost : MonoBehaviour
    {

        public BurguerMaker burguerMaker;

        /// <summary>
        /// Starts at 4. It is also the sprite index, so sprites needs an entry for every count from
        /// 0 up to the maximum.
        /// </summary>
        private int numOfCleanDishes = 4;

        public List<Sprite> sprites; // Son los sprites que se disponen a utilizar en el instantiate controller post
        public SpriteRenderer image;

        // Start is called before the first frame update
        void Start()
        {

        }

        /// <summary>
        /// Lays out one position per available clean plate, so call this again whenever the count
        /// changes.
        /// </summary>
        public void SetMaxCleanDishes(int _numOfCleanDishes){
            // Se hace un foreach del numero de platos disponibles para inicializar las posiciones del cubio
            numOfCleanDishes = _numOfCleanDishes;
            UpdateImage();
        }

        public void SetBurguerMaker(BurguerMaker bm){
            // Se establece el burguer maker si hay cambio
            burguerMaker = bm;
        }

        public void MakeNewDish(){
            // Genera un nuevo plato en el mismo post, en caso de ser necesario
            // No plate spawns when the stack is empty.
            if(numOfCleanDishes <= 0) return;

            GameObject newDishClean = Instantiate(Resources.dishClean);
            PutDishOnPosition(newDishClean);
            
            newDishClean.transform.SetParent(transform);
            newDishClean.transform.DOScale(6f,0f );

            // Counts one plate as taken and lights up the dishes that can receive it.
            IncCleanDishes(-1);
            newDishClean.GetComponent<DishClean>().SetBurguerMaker(burguerMaker);
            burguerMaker.ShineAvailabeDishes();
        }

        public void DisableShineFXDishes(){
            // Para al llamarlo un bool del shineFX
            burguerMaker.DisableShineDishes();
        }

        /// <summary>
        /// increment is added to the plates held in the basket.
        /// </summary>
        public void IncCleanDishes(int increment){
            // Incrementa el numero de dishes que tiene la cesta
            numOfCleanDishes += increment;
            UpdateImage();
        }

        private void UpdateImage(){

            // For example, 3 clean dishes shows sprites[3].
            image.sprite = sprites[numOfCleanDishes];
        }

        public void PutDishOnPosition(GameObject _dishClean){
            // Coloca a una posicion el dish clean correspondiente
            Vector3 mousePos = Input.mousePosition;
            mousePos.z = Camera.main.nearClipPlane + 1f; // Ajuste de profundidad si es necesario

            _dishClean.transform.position = Camera.main.ScreenToWorldPoint(mousePos);

            GetComponent<DishCleanDragging>().SetDishInstantiaded(_dishClean);

        }


    }
}
