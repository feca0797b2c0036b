/*
 * Keeps a count of dirty dishes, shows it as a stack sprite, and hands a dirty dish object to
 * WasherDragging when the player grabs one. Each finished wash lowers the count by one and reports
 * one clean dish to the BurguerMaker.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace TorreVik
{
    public class Washer : MonoBehaviour
    {
        public WasherDragging washerDragging;
        public BurguerMaker burguerMaker;
        public List<Sprite> sprites;    // Sprites de las 4 barras de capacidad de platos sucios
        public SpriteRenderer image;   // Imagende la pila de platos sucios
        /// <summary>
        /// Also serves as the index into sprites, so it must stay between 0 and sprites.Count - 1.
        /// </summary>
        int numOfDirtyDishes = 0;
        public GameObject puffFX;

        // Start is called before the first frame update
        void Start()
        {
            washerDragging = GetComponent<WasherDragging>();
            UpdateImage();
        }

        public void SetBurguerMaker(BurguerMaker bm)
        {
            this.burguerMaker = bm;
        }

        public bool HaveDisherToClean()
        {
            return numOfDirtyDishes > 0;
        }

        public void CleanDirtyDish()
        {
            // Nothing is cleaned or reported while the count is zero.
            if (numOfDirtyDishes <= 0) return;

            burguerMaker.GetDishToCleanPost(1);
            puffFX.SetActive(true);

            IncDirtyDishes(-1);
        }

        public void IncDirtyDishes(int increment)
        {
            numOfDirtyDishes += increment;
            UpdateImage();
        }

        void UpdateImage()
        {
            image.sprite = sprites[numOfDirtyDishes];
        }

        public void GetADishDirty()
        {
            if (numOfDirtyDishes <= 0) return;

            // Created under the washer and scaled to 4 at once; WasherDragging then moves it with
            // the pointer.
            GameObject dirtyDishObj = Instantiate<GameObject>(Resources.dishDirty);
            washerDragging.SetDirtyDish(dirtyDishObj);
            dirtyDishObj.transform.SetParent(transform);
            dirtyDishObj.transform.DOScale(4.0f, 0.0f);
        }
    }
}
