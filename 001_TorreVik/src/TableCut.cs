using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    /// <summary>
    /// A cutting-board slot. A non-null meal means the slot is occupied.
    /// </summary>
    public class TableCut : MonoBehaviour {
        public MealStatus meal;
        public List<Sprite> tomatoStatusSprite;
        public List<Sprite> cheeseStatusSprite;
        public List<Sprite> letuceStatusSprite;
        public List<Sprite> onionStatusSprite;
        public List<Sprite> spriteListCooking;
        public Sprite spriteEmpty;
        public Image imageSpr;
        public GameObject pushCircle;
        public Image circleProgress;
        public GameObject puffFX;
        public Image cutFX;
        public Transform positionsToClickContainer;
        public List<Transform> positionsToClickList;

        // Getters y Setters
        public bool IsOccuped() {
            if (meal == null) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only shows or hides the push circle; it does not touch meal, and it always returns true.
        /// </summary>
        public bool SetOccuped( bool _occuped ) {
            pushCircle.SetActive(_occuped);
            return true;
        }
        public void SetBurguerMaker( BurguerMaker bm ) {
        }

        // Controles
        public void ClickToCut() {
            // The reference is kept before ChangeStatusEmpty sets meal to null, so the cut still
            // applies to the right meal.
            MealStatus mealToCut = meal;
            ChangeStatusEmpty();
            CutMeal(mealToCut, true);
            AudiosController.PlayOneShot(AudiosController.GetAudioClip("Cut"));
        }
        public void CutMeal( MealStatus _mealToCut, bool withTransition ) {
            StartCoroutine(CutMealRoutine(_mealToCut, withTransition));
        }
        private IEnumerator CutMealRoutine( MealStatus _mealToCut, bool withTransition ) {
            // The transition path only plays the cut effects and marks the meal off the table. The
            // other path moves one unit from whole to cut.
            if (withTransition) {
                pushCircle.SetActive(false);
                BurguerMaker burgerMaker = FindObjectOfType<BurguerMaker>();
                yield return burgerMaker.TransitionTo(burgerMaker.cutting, 0.5f);

                // Random.Range on ints excludes the upper bound, so index stays within the list.
                // An empty list still throws.
                int index = Random.Range(0, positionsToClickList.Count);
                positionsToClickContainer.transform.position = positionsToClickList[index].position;
                // The cut effect goes to the first child of the chosen click position, so each
                // position needs at least one child.
                cutFX.transform.position = positionsToClickList[index].GetChild(0).transform.position;

                // Aparicion del FX de corte
                positionsToClickContainer.gameObject.SetActive(true);

                // Se espera a que el FX termine de salir a mitad del FX
                yield return new WaitForSeconds(0.5f);

                pushCircle.SetActive(true);
                _mealToCut.inTable = false;
            }
            else {
                // For example, tomato 2 and tomatoCut 0 become tomato 1 and tomatoCut 1. No check
                // stops a count from going below zero.
                Meal.MealState mealToAdd = _mealToCut.currentState;
                switch (_mealToCut.typeMeal) {
                    case MealStatus.TypeMeal.TOMATO: {
                        mealToAdd = new Meal.MealState(mealToAdd.tomato - 1, mealToAdd.tomatoCut + 1, mealToAdd.cheese, mealToAdd.cheeseCut, mealToAdd.letuce, mealToAdd.letuceCut, mealToAdd.onion, mealToAdd.onionCut);
                        _mealToCut.SetState(mealToAdd);
                        break;
                    }
                    case MealStatus.TypeMeal.CHEESE: {
                        mealToAdd = new Meal.MealState(mealToAdd.tomato, mealToAdd.tomatoCut, mealToAdd.cheese - 1, mealToAdd.cheeseCut + 1, mealToAdd.letuce, mealToAdd.letuceCut, mealToAdd.onion, mealToAdd.onionCut);
                        _mealToCut.SetState(mealToAdd);
                        break;
                    }
                    case MealStatus.TypeMeal.LETUCE: {
                        mealToAdd = new Meal.MealState(mealToAdd.tomato, mealToAdd.tomatoCut, mealToAdd.cheese, mealToAdd.cheeseCut, mealToAdd.letuce - 1, mealToAdd.letuceCut + 1, mealToAdd.onion, mealToAdd.onionCut);
                        _mealToCut.SetState(mealToAdd);
                        break;
                    }
                    case MealStatus.TypeMeal.ONION: {
                        mealToAdd = new Meal.MealState(mealToAdd.tomato, mealToAdd.tomatoCut, mealToAdd.cheese, mealToAdd.cheeseCut, mealToAdd.letuce, mealToAdd.letuceCut, mealToAdd.onion - 1, mealToAdd.onionCut + 1);
                        _mealToCut.SetState(mealToAdd);
                        break;
                    }
                }
                yield return null;
            }
        }
        public void SetSpriteLists( Sprite _emptySprite, List<Sprite> _tomato, List<Sprite> _cheese, List<Sprite> _letuce, List<Sprite> _onion ) {
            tomatoStatusSprite = _tomato;
            cheeseStatusSprite = _cheese;
            letuceStatusSprite = _letuce;
            onionStatusSprite = _onion;
            ChangeStatusEmpty();
        }
        public void ChangeStatusEmpty() {
            imageSpr.sprite = spriteEmpty;
            // Desactivo la mesa y no tiene mas sentido, cuando colocamos la comida, se llama de nuevo al update para que se ponga correctamente
            imageSpr.gameObject.SetActive(false);
            meal = null;
        }
        /// <summary>
        /// Skips the work if that sprite is already shown. _index must be within spriteListCooking.
        /// </summary>
        public void ChangeStatusImage( int _index ) {
            if (imageSpr.sprite == spriteListCooking[_index]) {
                return;
            }
            imageSpr.gameObject.SetActive(true);
            imageSpr.sprite = spriteListCooking[_index];
        }
    } 
}
