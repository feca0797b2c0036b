/*
 * Loads the kitchen's prefabs and sprites and deals out customer orders. Awake copies the
 * Inspector-assigned prefabs and sprite lists into static fields, builds the full recipe catalogue
 * in recipesBackUp from those statics, and stores the GameController on the same GameObject. After
 * that, every public method is static and reads this shared state. GetRecipeEnded hands out one
 * random order per call from recipesToDo, refilling the pool from the current levelTicket mix;
 * each refill asks GameController which toppings are usable. GetMealEnded matches a plated set of
 * items against the catalogue to spawn a finished dish, and the sprite getters map names, TypeMeal
 * values or crate indices to art.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
#endregion

namespace TorreVik
{
    using static MealStatus;
    using static TicketController;

    /// <summary>
    /// Static catalogue of ingredient prefabs, finished-dish prefabs, crate sprite lists and
    /// recipes. Awake copies the inspector fields into statics so the static methods can reach them
    /// without an instance, so Awake must run before any of those methods is called.
    /// Holds every prefab and sprite the kitchen uses. The public instance fields are filled in the
    /// Inspector, while the static copies are what the rest of the game reads.
    /// </summary>
    public class Resources : MonoBehaviour
    {
        #region PRIVATE VARIABLES
        //PRIVATES VARIABLES
        private const string BREAD = "Bread";
        /// <summary>
        /// These strings serve as recipe ingredient names and are also compared against
        /// TypeMeal.ToString() in the level builders. Each one must therefore spell a TypeMeal
        /// member exactly as written, for example "Burguer" and "Letuce".
        /// </summary>
        private const string BURGUER = "Burguer";
        private const string TOMATO = "Tomato";
        private const string CHEESE = "Cheese";
        private const string LETUCE = "Letuce";
        private const string ONION = "Onion";
        #region PRIVATES VARIABLES CRATES
        /// <summary>
        /// Crate indices are zero-based, so CRATE3 is 2 and CRATE6 is 5. GetSpriteListCrate's inner
        /// switches test only CRATE3 to CRATE6. Any lower value, CRATE1 and CRATE2 included, falls
        /// to the default list for the four topping types.
        /// </summary>
        private const int CRATE1 = 0;
        private const int CRATE2 = 1;
        private const int CRATE3 = 2;
        private const int CRATE4 = 3;
        private const int CRATE5 = 4;
        private const int CRATE6 = 5;
        #endregion


        #region CONTROLLER
        //CONTROLLER SET DATA
        private static GameController gameController;
        #endregion

        #region PRIVATE VARIABLES EXECUTE LOAD RECIPES
        //PRIVATES VARIABLES LOAD RECIPES
        //RECIPES BACK UP WHERE ARE ALL RECIPES
        public static List<Recipe> recipesBackUp = new List<Recipe>();
        /// <summary>
        /// The pending order pool. GetRecipeEnded fills it from the level mix and removes one entry
        /// per call.
        /// recipesToDo is replaced with a fresh list on each ConfigLoader.LoadConfig call.
        /// LoadConfig only ever reads levels 1 to 9.
        /// </summary>
        public static List<Recipe> recipesToDo = new List<Recipe>();
        public static List<Recipe> recipesLevel1 = new List<Recipe>();
        public static List<Recipe> recipesLevel2 = new List<Recipe>();
        public static List<Recipe> recipesLevel3 = new List<Recipe>();
        public static List<Recipe> recipesLevel4 = new List<Recipe>();
        public static List<Recipe> recipesLevel5 = new List<Recipe>();
        public static List<Recipe> recipesLevel6 = new List<Recipe>();
        public static List<Recipe> recipesLevel7 = new List<Recipe>();
        public static List<Recipe> recipesLevel8 = new List<Recipe>();
        public static List<Recipe> recipesLevel9 = new List<Recipe>();
        public static List<Recipe> recipesLevel10 = new List<Recipe>();
        public static List<Recipe> recipesLevel11 = new List<Recipe>();
        #endregion

        #endregion

        //PUBLIC METHODS
        //GET METHODS
        #region GET DISH SPRITE
        public static List<Sprite> GetSpriteListByName(List<string> ingredients)
        {
            // Returns one sprite for each string left after the bun and patty are stripped, in the
            // list's own order.
            List<Sprite> spriteList = new List<Sprite>();
            // Remove edits the caller's list in place and drops only the first match. For example,
            // ["Bread","Burguer","Burguer","Cheese"] leaves ["Burguer","Cheese"] in the caller's
            // list, and the method returns the patty sprite followed by the cheese sprite. If no
            // Bread entry exists, Remove returns false and the list is unchanged.
            ingredients.Remove(BREAD);
            ingredients.Remove(BURGUER);
            foreach (string ingredient in ingredients)
            {
                // A name the switch in GetSpritesByName doesn't know yields the bread sprite.
                // Because of this, the result has exactly one entry per remaining string.
                spriteList.Add(GetSpritesByName(ingredient));
            }
            return spriteList;
        }

        public static Sprite GetSpritesByName(string ingredient)
        {
            Sprite spriteIngredient;
            // A null string matches no case label in a C# string switch, so null falls to default
            // like any unknown name. Each branch reads a static prefab that Awake assigns, and it
            // does a GetComponent lookup on every call.
            switch (ingredient)
            {
                case BREAD:
                    spriteIngredient = bread.GetComponent<MealStatus>().GetSprite();
                    break;

                case BURGUER:
                    spriteIngredient = burguer.GetComponent<MealStatus>().GetSprite();
                    break;

                case TOMATO:
                    spriteIngredient = tomato.GetComponent<MealStatus>().GetSprite();
                    break;

                case CHEESE:
                    spriteIngredient = cheese.GetComponent<MealStatus>().GetSprite();
                    break;

                case LETUCE:
                    spriteIngredient = letuce.GetComponent<MealStatus>().GetSprite();
                    break;

                case ONION:
                    spriteIngredient = onion.GetComponent<MealStatus>().GetSprite();
                    break;

                // Unknown or misspelt names, for example "Lettuce" with two t's, return the bread
                // sprite rather than failing.
                default:
                    spriteIngredient = bread.GetComponent<MealStatus>().GetSprite();
                    break;
            }
            return spriteIngredient;
        }

        public static Sprite GetSpriteByType(TypeMeal type)
        {
            // Enum counterpart of GetSpritesByName with the same six-way mapping. A TypeMeal value
            // outside these cases, including one cast from an out-of-range int, returns the bread
            // sprite.
            switch (type)
            {
                case TypeMeal.Bread:
                    return bread.GetComponent<MealStatus>().GetSprite();

                case TypeMeal.Burguer:
                    return burguer.GetComponent<MealStatus>().GetSprite();

                case TypeMeal.Tomato:
                    return tomato.GetComponent<MealStatus>().GetSprite();

                case TypeMeal.Cheese:
                    return cheese.GetComponent<MealStatus>().GetSprite();

                case TypeMeal.Letuce:
                    return letuce.GetComponent<MealStatus>().GetSprite();

                case TypeMeal.Onion:
                    return onion.GetComponent<MealStatus>().GetSprite();

                default:
                    return bread.GetComponent<MealStatus>().GetSprite();
            }
        }
        #endregion

        #region GET DISH ENDED

        public static Recipe GetRecipeEnded()
        {
            int recipeNumber;

            // The pool is refilled only once it is empty, so a level's whole batch is dealt out
            // before the next batch is generated. A change to levelTicket therefore takes effect
            // only at the next refill, not on the next call.
            if(recipesToDo.Count == 0)
            {

                // levelTicket comes in through the static import of TicketController. In each
                // case, the first argument is the number of toppings on top of bread and burger (1
                // gives 3-ingredient, 2 gives 4, 3 gives 5 dishes), and the second is how many
                // such orders to add. For example, level 6 adds 3 three-ingredient and 2
                // four-ingredient orders, a pool of 5 that lasts five calls before the sixth call
                // refills.
                switch (levelTicket)
                {
                    case LevelTicket.level1:

                        // Level 1 builds a pool of one, so every call refills it and returns a
                        // freshly drawn three-ingredient burger.
                        int numIngredientsL1 = 1;
                        int numOfRecipesL1 = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL1, numOfRecipesL1));
                        break;

                    case LevelTicket.level2:

                        int numIngredientsL2 = 1;
                        int numOfRecipesL2 = 4;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL2, numOfRecipesL2));
                        break;

                    case LevelTicket.level3:

                        int numIngredientsL3 = 1;
                        int numOfRecipesL3 = 6;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL3, numOfRecipesL3));
                        break;

                    case LevelTicket.level4:

                        // Mixed levels append sizes in ascending order, but the pick at the end is
                        // random. The order of these AddRange calls therefore doesn't set the
                        // order in which orders appear. Level 4 gives a pool of 2 + 1 = 3.
                        int numIngredientsL4a = 1;
                        int numOfRecipesL4a = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL4a, numOfRecipesL4a));

                        int numIngredientsL4b = 2;
                        int numOfRecipesL4b = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL4b, numOfRecipesL4b));
                        break;

                    case LevelTicket.level5:

                        // Level 5 gives a pool of 4 + 1 = 5, weighted towards single-topping
                        // burgers.
                        int numIngredientsL5a = 1;
                        int numOfRecipesL5a = 4;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL5a, numOfRecipesL5a));

                        int numIngredientsL5b = 2;
                        int numOfRecipesL5b = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL5b, numOfRecipesL5b));
                        break;

                    case LevelTicket.level6:

                        int numIngredientsL6a = 1;
                        int numOfRecipesL6a = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL6a, numOfRecipesL6a));

                        int numIngredientsL6b = 2;
                        int numOfRecipesL6b = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL6b, numOfRecipesL6b));
                        break;

                    case LevelTicket.level7:

                        // Level 7 is the first level to add a five-ingredient order, giving a pool
                        // of 3 + 2 + 1 = 6.
                        int numIngredientsL7a = 1;
                        int numOfRecipesL7a = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL7a, numOfRecipesL7a));

                        int numIngredientsL7b = 2;
                        int numOfRecipesL7b = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL7b, numOfRecipesL7b));

                        int numIngredientsL7c = 3;
                        int numOfRecipesL7c = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL7c, numOfRecipesL7c));
                        break;

                    case LevelTicket.level8:

                        // Level 8 gives a pool of 3 + 1 + 1 = 5.
                        int numIngredientsL8a = 1;
                        int numOfRecipesL8a = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL8a, numOfRecipesL8a));

                        int numIngredientsL8b = 2;
                        int numOfRecipesL8b = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL8b, numOfRecipesL8b));

                        int numIngredientsL8c = 3;
                        int numOfRecipesL8c = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL8c, numOfRecipesL8c));
                        break;

                    case LevelTicket.level9:

                        // Level 9 has the largest batch here, 4 + 3 + 3 = 10. With exactly Tomato,
                        // Cheese and Letuce usable, the five-ingredient builder has a single
                        // candidate, so all three five-ingredient orders are that same dish.
                        int numIngredientsL9a = 1;
                        int numOfRecipesL9a = 4;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL9a, numOfRecipesL9a));

                        int numIngredientsL9b = 2;
                        int numOfRecipesL9b = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL9b, numOfRecipesL9b));

                        int numIngredientsL9c = 3;
                        int numOfRecipesL9c = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL9c, numOfRecipesL9c));
                        break;

                    case LevelTicket.level10:

                        // Level 10, level 11 and the default branch use the same mix, 1 + 3 + 2 =
                        // 6 orders per batch.
                        int numIngredientsL10a = 1;
                        int numOfRecipesL10a = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL10a, numOfRecipesL10a));

                        int numIngredientsL10b = 2;
                        int numOfRecipesL10b = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL10b, numOfRecipesL10b));

                        int numIngredientsL10c = 3;
                        int numOfRecipesL10c = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL10c, numOfRecipesL10c));
                        break;

                    case LevelTicket.level11:

                        int numIngredientsL11a = 1;
                        int numOfRecipesL11a = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL11a, numOfRecipesL11a));

                        int numIngredientsL11b = 2;
                        int numOfRecipesL11b = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL11b, numOfRecipesL11b));

                        int numIngredientsL11c = 3;
                        int numOfRecipesL11c = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsL11c, numOfRecipesL11c));
                        break;

                    default:

                        // Any levelTicket value outside level1 to level11 lands here and gets the
                        // level 10 mix.
                        int numIngredientsEnd = 1;
                        int numOfRecipesEnd = 1;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsEnd, numOfRecipesEnd));

                        int numIngredientsEnd2 = 2;
                        int numOfRecipesEnd2 = 3;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsEnd2, numOfRecipesEnd2));

                        int numIngredientsEnd3 = 3;
                        int numOfRecipesEnd3 = 2;

                        recipesToDo.AddRange(GetRecipesEndedsPerNumIngredients(numIngredientsEnd3, numOfRecipesEnd3));
                        break;
                }
            }

            // Random.Range(int, int) excludes its upper bound, so the index runs from 0 to Count −
            // 1. Every branch above adds at least one recipe, so Count is at least 1 by this
            // point.
            recipeNumber = UnityEngine.Random.Range(0, recipesToDo.Count);
            Recipe recipe = recipesToDo[recipeNumber];
            // Taking the recipe out of the pool makes each batch a draw without replacement.
            // Together with the refill above, this means every order in a batch is served once
            // before any new batch is made.
            recipesToDo.Remove(recipe);

            return recipe;
        }

        private static List<Recipe> GetRecipesEndedsPerNumIngredients(int numIngredients, int numOfRecipes)
        {
            List<Recipe> recipesPerLevel = new List<Recipe>();
            // numIngredients counts toppings beyond bread and burger, not total ingredients. Any
            // value other than 1 or 2 (3, 0 or 7 alike) goes to the five-ingredient builder. A
            // numOfRecipes of 0 or less returns an empty list, because the builders' loops never
            // run.
            if(numIngredients == 1)
            {
                recipesPerLevel = GetRecipesEndeds3Ingredients(numOfRecipes);
            }
            else if(numIngredients == 2)
            {
                recipesPerLevel = GetRecipesEndeds4Ingredients(numOfRecipes);
            }
            else if(numIngredients == 3)
            {
                recipesPerLevel = GetRecipesEndeds5Ingredients(numOfRecipes);
            }
            else
            {
                recipesPerLevel = GetRecipesEndeds5Ingredients(numOfRecipes);
            }

            return recipesPerLevel;
        }

        public static GameObject GetMealEnded(List<MealStatus> _mealOnDish)
        {
            // Scans the catalogue in the order Awake built it, from 1-ingredient up to
            // 5-ingredient recipes, and clones the prefab of the first recipe whose
            // CompareIngredients accepts the plated items. If more than one recipe would accept,
            // the earlier, smaller one wins.
            foreach(Recipe recipes in recipesBackUp)
            {
                if (recipes.CompareIngredients(_mealOnDish))
                {
                    return Instantiate(recipes.mealEnded);
                }
            }

            // When no catalogue recipe accepts the plate, a clone of burguerSospechosaEnded is
            // returned instead. Both outcomes give the caller a newly instantiated object to place
            // and later destroy.
            return Instantiate(burguerSospechosaEnded);
        }
        #endregion

        #region GET CRATE SPRITESLIST
        /// <summary>
        /// _crate is ignored for Burguer and Bread, which each have a single list. The other
        /// ingredients pick a list by crate index 2–5, and any other index falls back to the crate
        /// 3 list. A type not listed returns the burger list.
        /// The stored static list itself is returned, so a caller that edits it changes it for
        /// everyone.
        /// </summary>
        public static List<Sprite> GetSpriteListCrate(int _crate, TypeMeal _type)
        {
            switch (_type)
            {
                case TypeMeal.Burguer:
                    return crate1Burguer;

                case TypeMeal.Bread:
                    return crate2Bread;

                case TypeMeal.Tomato:

                    switch (_crate)
                    {
                        // The case labels are the zero-based constants, so a caller passing crate
                        // number 3 instead of index 2 gets the crate 4 list.
                        case CRATE3:

                            return crate3Tomato;

                        case CRATE4:

                            return crate4Tomato;

                        case CRATE5:

                            return crate5Tomato;

                        case CRATE6:

                            return crate6Tomato;

                        default:

                            return crate3Tomato;
                    }

                case TypeMeal.Cheese:

                    switch (_crate)
                    {
                        case CRATE3:

                            return crate3Cheese;

                        case CRATE4:

                            return crate4Cheese;

                        case CRATE5:

                            return crate5Cheese;

                        case CRATE6:

                            return crate6Cheese;

                        default:

                            return crate3Cheese;
                    }

                case TypeMeal.Letuce:

                    switch (_crate)
                    {
                        case CRATE3:

                            return crate3Letuce;

                        case CRATE4:

                            return crate4Letuce;

                        case CRATE5:

                            return crate5Letuce;

                        case CRATE6:

                            return crate6Letuce;

                        default:

                            return crate3Letuce;
                    }

                case TypeMeal.Onion:

                    switch (_crate)
                    {
                        case CRATE3:

                            return crate3Onion;

                        case CRATE4:

                            return crate4Onion;

                        case CRATE5:

                            return crate5Onion;

                        case CRATE6:

                            return crate6Onion;

                        default:

                            return crate3Onion;
                    }

                default:
                    return crate1Burguer;
            }
        }
        #endregion

        #region CONTROLLER
        //CONTROLLER SET DATA
        private void Awake()
        {
            //Dishes
            dishClean = publicDishClean;
            // Dish prefabs are copied first. Nothing later in Awake reads them, so their position
            // in this sequence doesn't matter.
            dishDirty = publicDishDirty;

            //Ingredients
            bread = publicBread;
            // Raw-ingredient prefabs; their MealStatus components supply the sprites returned by
            // GetSpritesByName and GetSpriteByType.
            burguer = publicBurguer;
            tomato = publicTomato;
            tomatoSliced = publicTomatoSliced;
            cheese = publicCheese;
            cheeseSliced = publicCheeseSliced;
            letuce = publicLetuce;
            letuceSliced = publicLetuceSliced;
            onion = publicOnion;
            onionSliced = publicOnionSliced;

            //Recipes
            //recipes 1 ingredient
            breadEnded = publicBreadEnded;
            burguerEnded = publicBurguerEnded;
            tomatoEnded = publicTomatoEnded;
            cheeseEnded = publicCheeseEnded;
            letuceEnded = publicLetuceEnded;
            onionEnded = publicOnionEnded;

            //recipes 2 ingredient
            breadBurguerEnded = publicBreadBurguerEnded;
            breadCheeseEnded = publicBreadCheeseEnded;
            breadTomatoEnded = publicBreadTomatoEnded;
            breadOnionEnded = publicBreadOnionEnded;
            breadLetuceEnded = publicBreadLetuceEnded;

            // The static burguerBurguerEnded is fed from the Inspector field
            // publicDobleBurguerEnded. The two names differ, so renaming either one needs this
            // line kept in step.
            burguerBurguerEnded = publicDobleBurguerEnded;
            burguerCheeseEnded = publicBurguerCheeseEnded;
            burguerTomatoEnded = publicBurguerTomatoEnded;
            burguerOnionEnded = publicBurguerOnionEnded;
            burguerLetuceEnded = publicBurguerLetuceEnded;

            cheeseOnionEnded = publicCheeseOnionEnded;
            cheeseLetuceEnded = publicCheeseLetuceEnded;

            tomatoCheeseEnded = publicTomatoCheeseEnded;
            tomatoOnionEnded = publicTomatoOnionEnded;
            tomatoLetuceEnded = publicTomatoLetuceEnded;

            letuceOnionEnded = publicLetuceOnionEnded;

            //recipes 3 ingredient
            breadBurguerBurguerEnded = publicBreadBurguerBurguerEnded;
            breadBurguerCheeseEnded = publicBreadBurguerCheeseEnded;
            breadBurguerTomatoEnded = publicBreadBurguerTomatoEnded;
            breadBurguerLetuceEnded = publicBreadBurguerLetuceEnded;
            breadBurguerOnionEnded = publicBreadBurguerOnionEnded;

            breadCheeseLetuceEnded = publicBreadCheeseLetuceEnded;
            breadCheeseOnionEnded = publicBreadCheeseOnionEnded;

            breadTomatoCheeseEnded = publicBreadTomatoCheeseEnded;
            breadTomatoLetuceEnded = publicBreadTomatoLetuceEnded;
            breadTomatoOnionEnded = publicBreadTomatoOnionEnded;

            breadLetuceOnionEnded = publicBreadLetuceOnionEnded;

            burguerBurguerCheeseEnded = publicBurguerBurguerCheeseEnded;
            burguerBurguerTomatoEnded = publicBurguerBurguerTomatoEnded;

            burguerCheeseLetuceEnded = publicBurguerCheeseLetuceEnded;
            burguerCheeseOnionEnded = publicBurguerCheeseOnionEnded;

            burguerTomatoCheeseEnded = publicBurguerTomatoCheeseEnded;
            burguerTomatoLetuceEnded = publicBurguerTomatoLetuceEnded;
            burguerTomatoOnionEnded = publicBurguerTomatoOnionEnded;

            burguerLetuceOnionEnded = publicBurguerLetuceOnionEnded;

            cheeseLetuceOnionEnded = publicCheeseLetuceOnionEnded;

            tomatoCheeseLetuceEnded = publicTomatoCheeseLetuceEnded;
            tomatoCheeseOnionEnded = publicTomatoCheeseOnionEnded;

            tomatoLetuceOnionEnded = publicTomatoLetuceOnionEnded;

            //recipes 4 ingredient
            breadBurguerBurguerCheeseEnded = publicBreadBurguerBurguerCheeseEnded;
            breadBurguerBurguerTomatoEnded = publicBreadBurguerBurguerTomatoEnded;

            breadBurguerTomatoCheeseEnded = publicBreadBurguerTomatoCheeseEnded;

            breadBurguerLetuceOnionEnded = publicBreadBurguerLetuceOnionEnded;
            breadBurguerCheeseLetuceEnded = publicBreadBurguerCheeseLetuceEnded;
            breadBurguerCheeseOnionEnded = publicBreadBurguerCheeseOnionEnded;

            breadBurguerTomatoLetuceEnded = publicBreadBurguerTomatoLetuceEnded;
            breadBurguerTomatoOnionEnded = publicBreadBurguerTomatoOnionEnded;

            breadCheeseLetuceOnionEnded = publicBreadCheeseLetuceOnionEnded;
            breadTomatoLetuceOnionEnded = publicBreadTomatoLetuceOnionEnded;

            breadTomatoCheeseLetuceEnded = publicBreadTomatoCheeseLetuceEnded;
            breadTomatoCheeseOnionEnded = publicBreadTomatoCheeseOnionEnded;

            burguerCheeseLetuceOnionEnded = publicBurguerCheeseLetuceOnionEnded;

            burguerTomatoCheeseLetuceEnded = publicBurguerTomatoCheeseLetuceEnded;
            burguerTomatoCheeseOnionEnded = publicBurguerTomatoCheeseOnionEnded;

            burguerTomatoLetuceOnionEnded = publicBurguerTomatoLetuceOnionEnded;

            //recipes 5 ingredient
            breadBurguerCheeseLetuceOnionEnded = publicBreadBurguerCheeseLetuceOnionEnded;
            breadBurguerTomatoLetuceOnionEnded = publicBreadBurguerTomatoLetuceOnionEnded;

            breadBurguerTomatoCheeseLetuceEnded = publicBreadBurguerTomatoCheeseLetuceEnded;
            breadBurguerTomatoCheeseOnionEnded = publicBreadBurguerTomatoCheeseOnionEnded;

            //burguer badly made
            burguerSospechosaEnded = publicBurguerSospechosaEnded;

            // GetComponent searches only this GameObject, so GameController must sit beside this
            // component. All three level builders call GetTypeMealsCanUse on this static on every
            // refill.
            gameController = GetComponent<GameController>();

            //Load all recipes
            recipesBackUp.Clear();
            // The catalogue is built only after every finished-dish static has been assigned
            // above. Each new Recipe is handed the static's value at construction time, so
            // building earlier would pass null on first load or the previous scene's prefabs on a
            // reload.
            recipesBackUp.AddRange(GetRecipes1Ingredient());
            recipesBackUp.AddRange(GetRecipes2Ingredient());
            recipesBackUp.AddRange(GetRecipes3Ingredient());
            recipesBackUp.AddRange(GetRecipes4Ingredient());
            recipesBackUp.AddRange(GetRecipes5Ingredient());

            //Load all sprites for crates
            LoadSpritesListsCrates();
        }

        //DISHES PREFABS
        [Header("ObjectsPrefabs")]
        public GameObject publicDishClean;
        public GameObject publicDishDirty;

        //DISHES PREFABS STATIC
        [Header("ObjectsPrefabs Statics")]
        public static GameObject dishClean;
        /// <summary>
        /// Unity doesn't serialize static fields. These hold nothing until Awake copies the
        /// Inspector values into them, and afterwards they keep their values across scene loads
        /// until another Awake overwrites them.
        /// </summary>
        public static GameObject dishDirty;

        //INGREDIENTS
        [Header("Ingredients")]
        public GameObject publicBread;
        public GameObject publicBurguer;
        public GameObject publicTomato;
        public GameObject publicTomatoSliced;
        public GameObject publicCheese;
        public GameObject publicCheeseSliced;
        public GameObject publicLetuce;
        public GameObject publicLetuceSliced;
        public GameObject publicOnion;
        public GameObject publicOnionSliced;

        //INGREDIENTS STATIC
        [Header("Ingredients Statics")]
        public static GameObject bread;
        /// <summary>
        /// Static copies of the raw-ingredient prefabs. Every sprite getter reads them, so calling
        /// a getter before Awake dereferences null.
        /// </summary>
        public static GameObject burguer;
        public static GameObject tomato;
        public static GameObject tomatoSliced;
        public static GameObject cheese;
        public static GameObject cheeseSliced;
        public static GameObject letuce;
        public static GameObject letuceSliced;
        public static GameObject onion;
        public static GameObject onionSliced;

        //RECIPES
        //recipes 1 ingredient
        [Header("Full Meals 1 Ing")]
        public GameObject publicBreadEnded;
        /// <summary>
        /// Inspector slots for finished dishes. Awake copies each slot once to the matching static,
        /// and only the statics are read afterwards.
        /// </summary>
        public GameObject publicBurguerEnded;
        public GameObject publicTomatoEnded;
        public GameObject publicCheeseEnded;
        public GameObject publicLetuceEnded;
        public GameObject publicOnionEnded;

        //recipes 2 ingredient
        [Header("Full Meals 2 Ing")]
        public GameObject publicBreadBurguerEnded;
        public GameObject publicBreadCheeseEnded;
        public GameObject publicBreadTomatoEnded;
        public GameObject publicBreadOnionEnded;
        public GameObject publicBreadLetuceEnded;

        public GameObject publicDobleBurguerEnded;
        public GameObject publicBurguerCheeseEnded;
        public GameObject publicBurguerTomatoEnded;
        public GameObject publicBurguerOnionEnded;
        public GameObject publicBurguerLetuceEnded;

        public GameObject publicCheeseOnionEnded;
        public GameObject publicCheeseLetuceEnded;

        public GameObject publicTomatoCheeseEnded;
        public GameObject publicTomatoOnionEnded;
        public GameObject publicTomatoLetuceEnded;

        public GameObject publicLetuceOnionEnded;


        //recipes 3 ingredient
        [Header("Full Meals 3 Ing")]
        public GameObject publicBreadBurguerBurguerEnded;
        public GameObject publicBreadBurguerCheeseEnded;
        public GameObject publicBreadBurguerTomatoEnded;
        public GameObject publicBreadBurguerLetuceEnded;
        public GameObject publicBreadBurguerOnionEnded;

        public GameObject publicBreadCheeseLetuceEnded;
        public GameObject publicBreadCheeseOnionEnded;

        public GameObject publicBreadTomatoCheeseEnded;
        public GameObject publicBreadTomatoLetuceEnded;
        public GameObject publicBreadTomatoOnionEnded;

        public GameObject publicBreadLetuceOnionEnded;

        public GameObject publicBurguerBurguerCheeseEnded;
        public GameObject publicBurguerBurguerTomatoEnded;

        public GameObject publicBurguerCheeseLetuceEnded;
        public GameObject publicBurguerCheeseOnionEnded;

        public GameObject publicBurguerTomatoCheeseEnded;
        public GameObject publicBurguerTomatoLetuceEnded;
        public GameObject publicBurguerTomatoOnionEnded;

        public GameObject publicBurguerLetuceOnionEnded;

        public GameObject publicCheeseLetuceOnionEnded;

        public GameObject publicTomatoCheeseLetuceEnded;
        public GameObject publicTomatoCheeseOnionEnded;

        public GameObject publicTomatoLetuceOnionEnded;


        //recipes 4 ingredient
        [Header("Full Meals 4 Ing")]
        public GameObject publicBreadBurguerBurguerCheeseEnded;
        public GameObject publicBreadBurguerBurguerTomatoEnded;

        public GameObject publicBreadBurguerTomatoCheeseEnded;

        public GameObject publicBreadBurguerLetuceOnionEnded;
        public GameObject publicBreadBurguerCheeseLetuceEnded;
        public GameObject publicBreadBurguerCheeseOnionEnded;

        public GameObject publicBreadBurguerTomatoLetuceEnded;
        public GameObject publicBreadBurguerTomatoOnionEnded;

        public GameObject publicBreadCheeseLetuceOnionEnded;
        public GameObject publicBreadTomatoLetuceOnionEnded;

        public GameObject publicBreadTomatoCheeseLetuceEnded;
        public GameObject publicBreadTomatoCheeseOnionEnded;

        public GameObject publicBurguerCheeseLetuceOnionEnded;

        public GameObject publicBurguerTomatoCheeseLetuceEnded;
        public GameObject publicBurguerTomatoCheeseOnionEnded;

        public GameObject publicBurguerTomatoLetuceOnionEnded;

        //recipes 5 ingredient
        [Header("Full Meals 5 Ing")]
        public GameObject publicBreadBurguerCheeseLetuceOnionEnded;
        public GameObject publicBreadBurguerTomatoLetuceOnionEnded;

        public GameObject publicBreadBurguerTomatoCheeseLetuceEnded;
        public GameObject publicBreadBurguerTomatoCheeseOnionEnded;

        //Badly made recipe
        [Header("Burguer Sospechosa")]
        public GameObject publicBurguerSospechosaEnded;

        //CRATES
        [Header("Sprite Lists MealPosts")]
        public List<Sprite> publicCrate1Burguer;
        /// <summary>
        /// Burger and bread each have one sprite list, which GetSpriteListCrate returns whatever
        /// crate index it is given.
        /// </summary>
        public List<Sprite> publicCrate2Bread;

        /// <summary>
        /// Topping sprite lists are grouped by crate number. The crate 3 list of each topping is
        /// also the fallback for out-of-range indices.
        /// </summary>
        public List<Sprite> publicCrate3Tomato;
        public List<Sprite> publicCrate3Cheese;
        public List<Sprite> publicCrate3Letuce;
        public List<Sprite> publicCrate3Onion;

        public List<Sprite> publicCrate4Tomato;
        public List<Sprite> publicCrate4Cheese;
        public List<Sprite> publicCrate4Letuce;
        public List<Sprite> publicCrate4Onion;

        public List<Sprite> publicCrate5Tomato;
        public List<Sprite> publicCrate5Cheese;
        public List<Sprite> publicCrate5Letuce;
        public List<Sprite> publicCrate5Onion;

        public List<Sprite> publicCrate6Tomato;
        public List<Sprite> publicCrate6Cheese;
        public List<Sprite> publicCrate6Letuce;
        public List<Sprite> publicCrate6Onion;
        

        //CRATES STATICS
        [Header("Sprite Lists MealPosts Statics")]
        // Sprites de las cajas de la comida
        public static List<Sprite> crate1Burguer;
        /// <summary>
        /// LoadSpritesListsCrates fills these with references to the Inspector lists rather than
        /// copies.
        /// </summary>
        public static List<Sprite> crate2Bread;

        public static List<Sprite> crate3Tomato;
        public static List<Sprite> crate3Cheese;
        public static List<Sprite> crate3Letuce;
        public static List<Sprite> crate3Onion;


        public static List<Sprite> crate4Tomato;
        public static List<Sprite> crate4Cheese;
        public static List<Sprite> crate4Letuce;
        public static List<Sprite> crate4Onion;

        public static List<Sprite> crate5Tomato;
        public static List<Sprite> crate5Cheese;
        public static List<Sprite> crate5Letuce;
        public static List<Sprite> crate5Onion;

        public static List<Sprite> crate6Tomato;
        public static List<Sprite> crate6Cheese;
        public static List<Sprite> crate6Letuce;
        public static List<Sprite> crate6Onion;

        //RECIPES STATICS
        //recipes 1 ingredient
        [Header("Full Meals Statics 1 Ing")]
        public static GameObject breadEnded;
        /// <summary>
        /// Read whenever a Recipe is constructed: by the catalogue builders during Awake and by the
        /// level builders on every refill of recipesToDo.
        /// </summary>
        public static GameObject burguerEnded;
        public static GameObject tomatoEnded;
        public static GameObject cheeseEnded;
        public static GameObject letuceEnded;
        public static GameObject onionEnded;

        //recipes 2 ingredient
        [Header("Full Meals Statics 2 Ing")]
        public static GameObject breadBurguerEnded;
        /// <summary>
        /// Two-ingredient dish prefabs, one for each pair that GetRecipes2Ingredient lists.
        /// </summary>
        public static GameObject breadCheeseEnded;
        public static GameObject breadTomatoEnded;
        public static GameObject breadOnionEnded;
        public static GameObject breadLetuceEnded;

        public static GameObject burguerBurguerEnded; 
        public static GameObject burguerTomatoEnded;
        public static GameObject burguerCheeseEnded;
        public static GameObject burguerOnionEnded;
        public static GameObject burguerLetuceEnded;

        public static GameObject cheeseLetuceEnded;
        public static GameObject cheeseOnionEnded;

        public static GameObject tomatoCheeseEnded;
        public static GameObject tomatoLetuceEnded;
        public static GameObject tomatoOnionEnded;

        public static GameObject letuceOnionEnded;

        //recipes 3 ingredient
        [Header("Full Meals Statics 3 Ing")]
        public static GameObject breadBurguerBurguerEnded;
        /// <summary>
        /// Three of these, the bread-and-burger ones with one topping, are also what
        /// GetRecipesEndeds3Ingredients draws orders from.
        /// </summary>
        public static GameObject breadBurguerCheeseEnded;
        public static GameObject breadBurguerTomatoEnded;

        public static GameObject burguerBurguerCheeseEnded;
        public static GameObject burguerBurguerTomatoEnded;

        public static GameObject breadBurguerLetuceEnded;
        public static GameObject breadBurguerOnionEnded;

        public static GameObject breadCheeseLetuceEnded;
        public static GameObject breadCheeseOnionEnded;

        public static GameObject breadTomatoCheeseEnded;
        public static GameObject breadTomatoLetuceEnded;
        public static GameObject breadTomatoOnionEnded;

        public static GameObject breadLetuceOnionEnded;

        public static GameObject burguerCheeseLetuceEnded;
        public static GameObject burguerCheeseOnionEnded;

        public static GameObject burguerTomatoCheeseEnded;
        public static GameObject burguerTomatoLetuceEnded;
        public static GameObject burguerTomatoOnionEnded;

        public static GameObject burguerLetuceOnionEnded;

        public static GameObject cheeseLetuceOnionEnded;

        public static GameObject tomatoCheeseLetuceEnded;
        public static GameObject tomatoCheeseOnionEnded;

        public static GameObject tomatoLetuceOnionEnded;

        //recipes 4 ingredient
        [Header("Full Meals Statics 4 Ing")]
        public static GameObject breadBurguerBurguerCheeseEnded;
        /// <summary>
        /// The bread-and-burger entries with two toppings here are the pool for
        /// GetRecipesEndeds4Ingredients.
        /// </summary>
        public static GameObject breadBurguerBurguerTomatoEnded;

        public static GameObject breadBurguerTomatoCheeseEnded;

        public static GameObject breadBurguerLetuceOnionEnded;
        public static GameObject breadBurguerCheeseLetuceEnded;
        public static GameObject breadBurguerCheeseOnionEnded;

        public static GameObject breadBurguerTomatoLetuceEnded;
        public static GameObject breadBurguerTomatoOnionEnded;

        public static GameObject breadCheeseLetuceOnionEnded;
        public static GameObject breadTomatoLetuceOnionEnded;

        public static GameObject breadTomatoCheeseLetuceEnded;
        public static GameObject breadTomatoCheeseOnionEnded;

        public static GameObject burguerCheeseLetuceOnionEnded;

        public static GameObject burguerTomatoCheeseLetuceEnded;
        public static GameObject burguerTomatoCheeseOnionEnded;

        public static GameObject burguerTomatoLetuceOnionEnded;

        //recipes 5 ingredient
        [Header("Full Meals 5 Ing")]
        public static GameObject breadBurguerCheeseLetuceOnionEnded;
        /// <summary>
        /// All four five-ingredient prefabs are bread-and-burger dishes with three toppings, and
        /// GetRecipesEndeds5Ingredients draws from exactly these.
        /// </summary>
        public static GameObject breadBurguerTomatoLetuceOnionEnded;

        public static GameObject breadBurguerTomatoCheeseLetuceEnded;
        public static GameObject breadBurguerTomatoCheeseOnionEnded;

        //Badly made recipe
        public static GameObject burguerSospechosaEnded;
        #endregion

        #region FUNTION METHODS
        //FUNCTION METHODS
        //private methods
        private void LoadSpritesListsCrates()
        {
            // This is plain reference assignment: the static and the Inspector field name the same
            // List. A change made through a list returned by GetSpriteListCrate therefore also
            // shows in this component's serialized list while the game runs.
            crate1Burguer = publicCrate1Burguer;
            crate2Bread = publicCrate2Bread;

            crate3Tomato = publicCrate3Tomato;
            crate3Cheese = publicCrate3Cheese;
            crate3Letuce = publicCrate3Letuce;
            crate3Onion = publicCrate3Onion;

            crate4Tomato = publicCrate4Tomato;
            crate4Cheese = publicCrate4Cheese;
            crate4Letuce = publicCrate4Letuce;
            crate4Onion = publicCrate4Onion;

            crate5Tomato = publicCrate5Tomato;
            crate5Cheese = publicCrate5Cheese;
            crate5Letuce = publicCrate5Letuce;
            crate5Onion = publicCrate5Onion;

            crate6Tomato = publicCrate6Tomato;
            crate6Cheese = publicCrate6Cheese;
            crate6Letuce = publicCrate6Letuce;
            crate6Onion = publicCrate6Onion;
        }
        #endregion

        #region EXECUTE LOAD RECIPES
        //EXECUTE LOAD RECIPES
        //Recipes by ingredients
        private static List<Recipe> GetRecipes1Ingredient()
        {
            // Each catalogue builder creates new Recipe objects from the static dish prefabs. They
            // run only from Awake, after those statics are assigned.
            List<Recipe> recipes1Ingredient = new List<Recipe>();

            recipes1Ingredient.Add(new Recipe(new List<string>() { BREAD }, breadEnded));
            recipes1Ingredient.Add(new Recipe(new List<string>() { BURGUER }, burguerEnded));
            recipes1Ingredient.Add(new Recipe(new List<string>() { TOMATO }, tomatoEnded));
            recipes1Ingredient.Add(new Recipe(new List<string>() { CHEESE }, cheeseEnded));
            recipes1Ingredient.Add(new Recipe(new List<string>() { LETUCE }, letuceEnded));
            recipes1Ingredient.Add(new Recipe(new List<string>() { ONION }, onionEnded));

            return recipes1Ingredient;
        }

        private static List<Recipe> GetRecipes2Ingredient()
        {
            List<Recipe> recipes2Ingredient = new List<Recipe>();

            // The two-ingredient catalogue covers every pair of distinct ingredients, C(6,2) = 15
            // recipes, with no doubled burger among them.
            recipes2Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER }, breadBurguerEnded));

            recipes2Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO }, breadTomatoEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BREAD, CHEESE }, breadCheeseEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BREAD, LETUCE }, breadLetuceEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BREAD, ONION }, breadOnionEnded));

            recipes2Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO }, burguerTomatoEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BURGUER, CHEESE }, burguerCheeseEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BURGUER, LETUCE }, burguerLetuceEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { BURGUER, ONION }, burguerOnionEnded));

            recipes2Ingredient.Add(new Recipe(new List<string>() { TOMATO, CHEESE }, tomatoCheeseEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { TOMATO, LETUCE }, tomatoLetuceEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { TOMATO, ONION }, tomatoOnionEnded));

            recipes2Ingredient.Add(new Recipe(new List<string>() { CHEESE, LETUCE }, cheeseLetuceEnded));
            recipes2Ingredient.Add(new Recipe(new List<string>() { CHEESE, ONION }, cheeseOnionEnded));

            recipes2Ingredient.Add(new Recipe(new List<string>() { LETUCE, ONION }, letuceOnionEnded));

            return recipes2Ingredient;
        }

        private static List<Recipe> GetRecipes3Ingredient()
        {
            List<Recipe> recipes3Ingredient = new List<Recipe>();

            // The three-ingredient catalogue covers every set of three distinct ingredients,
            // C(6,3) = 20 recipes. The first four are the single-topping burgers that
            // GetRecipeEnded can order.
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE }, breadBurguerCheeseEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO }, breadBurguerTomatoEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, LETUCE }, breadBurguerLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, ONION }, breadBurguerOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, CHEESE, LETUCE }, breadCheeseLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, CHEESE, ONION }, breadCheeseOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, LETUCE, ONION }, breadLetuceOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, CHEESE }, breadTomatoCheeseEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, LETUCE }, breadTomatoLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, ONION }, breadTomatoOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, CHEESE, LETUCE }, burguerCheeseLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, CHEESE, ONION }, burguerCheeseOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, LETUCE, ONION }, burguerLetuceOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, CHEESE }, burguerTomatoCheeseEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, LETUCE }, burguerTomatoLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, ONION }, burguerTomatoOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { CHEESE, LETUCE, ONION }, cheeseLetuceOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { TOMATO, CHEESE, LETUCE }, tomatoCheeseLetuceEnded));
            recipes3Ingredient.Add(new Recipe(new List<string>() { TOMATO, CHEESE, ONION }, tomatoCheeseOnionEnded));

            recipes3Ingredient.Add(new Recipe(new List<string>() { TOMATO, LETUCE, ONION }, tomatoLetuceOnionEnded));


            return recipes3Ingredient;
        }

        private static List<Recipe> GetRecipes4Ingredient()
        {
            List<Recipe> recipes4Ingredient = new List<Recipe>();

            // The first six entries are the bread-and-burger dishes with two toppings, the same
            // combinations GetRecipesEndeds4Ingredients builds as orders.
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE }, breadBurguerTomatoCheeseEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, LETUCE }, breadBurguerCheeseLetuceEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, ONION }, breadBurguerCheeseOnionEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, LETUCE, ONION }, breadBurguerLetuceOnionEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, LETUCE }, breadBurguerTomatoLetuceEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, ONION }, breadBurguerTomatoOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, CHEESE, LETUCE, ONION }, breadCheeseLetuceOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, CHEESE, LETUCE }, breadTomatoCheeseLetuceEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, CHEESE, ONION }, breadTomatoCheeseOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BREAD, TOMATO, LETUCE, ONION }, breadTomatoLetuceOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BURGUER, CHEESE, LETUCE, ONION }, burguerCheeseLetuceOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, CHEESE, LETUCE }, burguerTomatoCheeseLetuceEnded));
            recipes4Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, CHEESE, ONION }, burguerTomatoCheeseOnionEnded));

            recipes4Ingredient.Add(new Recipe(new List<string>() { BURGUER, TOMATO, LETUCE, ONION }, burguerTomatoLetuceOnionEnded));

            return recipes4Ingredient;
        }

        private static List<Recipe> GetRecipes5Ingredient()
        {
            List<Recipe> recipes5Ingredient = new List<Recipe>();

            // These four are every bread-and-burger dish with three of the four toppings, so any
            // five-ingredient order the level builder creates has a catalogue entry here.
            recipes5Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, LETUCE, ONION }, breadBurguerCheeseLetuceOnionEnded));
            recipes5Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE, LETUCE }, breadBurguerTomatoCheeseLetuceEnded));
            recipes5Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE, ONION }, breadBurguerTomatoCheeseOnionEnded));
            recipes5Ingredient.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, LETUCE, ONION }, breadBurguerTomatoLetuceOnionEnded));

            return recipes5Ingredient;
        }

        //Recipes by levels
        private static List<Recipe> GetRecipesEndeds3Ingredients(int numOfRecipes)
        {
            // Returns numOfRecipes bread-and-burger orders with one topping each, chosen from the
            // toppings GameController reports usable. The lists here are local, so each call
            // starts from a fresh candidate set.
            List<Recipe> recipesWithCapacity = new List<Recipe>();
            List<Recipe> recipeCollectionUpdate = new List<Recipe>();
            List<string> useIngredientsList = new List<string>();

            // Enum names become strings so they can be tested against the ingredient constants.
            // Only Tomato, Cheese, Letuce and Onion are looked up below, so whether Bread or
            // Burguer is usable has no effect.
            foreach (TypeMeal typeMeal in gameController.GetTypeMealsCanUse())
            {
                useIngredientsList.Add(typeMeal.ToString());
            }

            // Candidates are dealt without replacement and rebuilt when they run out, so a repeat
            // appears only after every candidate has been used. For example, with only Tomato and
            // Cheese usable and numOfRecipes 4, picks 1–2 are those two dishes in random order,
            // and picks 3–4 are the same two again.
            while (recipesWithCapacity.Count < numOfRecipes)
            {
                // Rebuilding happens only when the candidate list is empty, including on the first
                // pass. Each rebuild creates new Recipe objects.
                if (recipeCollectionUpdate.Count == 0)
                {

                    if (useIngredientsList.Contains(TOMATO))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO }, breadBurguerTomatoEnded));
                    }

                    if (useIngredientsList.Contains(CHEESE))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE }, breadBurguerCheeseEnded));
                    }

                    if (useIngredientsList.Contains(LETUCE))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, LETUCE }, breadBurguerLetuceEnded));
                    }

                    if (useIngredientsList.Contains(ONION))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, ONION }, breadBurguerOnionEnded));
                    }
                }

                // This step needs at least one of the four toppings to be usable. With none, the
                // rebuild adds nothing, Random.Range(0, 0) returns 0, and indexing the empty list
                // throws ArgumentOutOfRangeException.
                int numRecipe = UnityEngine.Random.Range(0, recipeCollectionUpdate.Count);
                Recipe recipeEnd = recipeCollectionUpdate[numRecipe];

                recipesWithCapacity.Add(recipeEnd);

                // Removing the chosen entry stops it from being picked again until the candidates
                // are rebuilt.
                recipeCollectionUpdate.Remove(recipeEnd);
            }
            return recipesWithCapacity;
        }

        /// <summary>
        /// Same dealing scheme as the one-topping builder, but each candidate pairs two usable
        /// toppings. With all four toppings usable there are C(4,2) = 6 candidates. With only
        /// Tomato, Cheese and Onion usable there are three: tomato-cheese, tomato-onion and
        /// cheese-onion.
        /// </summary>
        private static List<Recipe> GetRecipesEndeds4Ingredients(int numOfRecipes)
        {
            List<Recipe> recipesWithCapacity = new List<Recipe>();
            List<Recipe> recipeCollectionUpdate = new List<Recipe>();
            List<string> useIngredientsList = new List<string>();

            foreach (TypeMeal typeMeal in gameController.GetTypeMealsCanUse())
            {
                useIngredientsList.Add(typeMeal.ToString());
            }

            while (recipesWithCapacity.Count < numOfRecipes)
            {
                if (recipeCollectionUpdate.Count == 0)
                {
                    // Pairs containing Tomato are gathered under this check. Cheese pairs without
                    // Tomato follow, and Letuce-Onion comes last, so each pair is added once.
                    if (useIngredientsList.Contains(TOMATO))
                    {
                        if (useIngredientsList.Contains(CHEESE))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE }, breadBurguerTomatoCheeseEnded));
                        }

                        if (useIngredientsList.Contains(LETUCE))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, LETUCE }, breadBurguerTomatoLetuceEnded));
                        }

                        if (useIngredientsList.Contains(ONION))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, ONION }, breadBurguerTomatoOnionEnded));
                        }
                    }

                    if (useIngredientsList.Contains(CHEESE))
                    {
                        if (useIngredientsList.Contains(LETUCE))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, LETUCE }, breadBurguerCheeseLetuceEnded));
                        }

                        if (useIngredientsList.Contains(ONION))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, ONION }, breadBurguerCheeseOnionEnded));
                        }
                    }


                    if (useIngredientsList.Contains(LETUCE) && useIngredientsList.Contains(ONION))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, LETUCE, ONION }, breadBurguerLetuceOnionEnded));
                    }
                }

                // A draw needs at least two usable toppings. With fewer, no pair is added, and
                // indexing the empty candidate list throws as in the one-topping builder.
                int numRecipe = UnityEngine.Random.Range(0, recipeCollectionUpdate.Count);
                Recipe recipeEnd = recipeCollectionUpdate[numRecipe];

                recipesWithCapacity.Add(recipeEnd);

                recipeCollectionUpdate.Remove(recipeEnd);
            }
            return recipesWithCapacity;
        }

        /// <summary>
        /// Same dealing scheme, with candidates made of three usable toppings. Four usable toppings
        /// give 4 candidates, exactly three give 1, and fewer than three give none.
        /// </summary>
        private static List<Recipe> GetRecipesEndeds5Ingredients(int numOfRecipes)
        {
            List<Recipe> recipesWithCapacity = new List<Recipe>();
            List<Recipe> recipeCollectionUpdate = new List<Recipe>();
            List<string> useIngredientsList = new List<string>();

            foreach (TypeMeal typeMeal in gameController.GetTypeMealsCanUse())
            {
                useIngredientsList.Add(typeMeal.ToString());
            }

            while (recipesWithCapacity.Count < numOfRecipes)
            {
                if (recipeCollectionUpdate.Count == 0)
                {
                    // Triples containing Tomato are nested under this check. The only triple
                    // without Tomato, Cheese-Letuce-Onion, is added separately below.
                    if (useIngredientsList.Contains(TOMATO))
                    {
                        if (useIngredientsList.Contains(CHEESE))
                        {
                            if (useIngredientsList.Contains(LETUCE))
                            {
                                recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE, LETUCE }, breadBurguerTomatoCheeseLetuceEnded));
                            }

                            if (useIngredientsList.Contains(ONION))
                            {
                                recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, CHEESE, ONION }, breadBurguerTomatoCheeseOnionEnded));
                            }
                        }

                        if (useIngredientsList.Contains(LETUCE) && useIngredientsList.Contains(ONION))
                        {
                            recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, TOMATO, LETUCE, ONION }, breadBurguerTomatoLetuceOnionEnded));
                        }
                    }

                    if (useIngredientsList.Contains(CHEESE) && useIngredientsList.Contains(LETUCE) && useIngredientsList.Contains(ONION))
                    {
                        recipeCollectionUpdate.Add(new Recipe(new List<string>() { BREAD, BURGUER, CHEESE, LETUCE, ONION }, breadBurguerCheeseLetuceOnionEnded));
                    }
                }

                // A draw needs at least three usable toppings. For example, with Tomato, Cheese
                // and Letuce usable, every pick is the tomato-cheese-lettuce dish, because the
                // rebuild yields only that one candidate each time.
                int numRecipe = UnityEngine.Random.Range(0, recipeCollectionUpdate.Count);
                Recipe recipeEnd = recipeCollectionUpdate[numRecipe];

                recipesWithCapacity.Add(recipeEnd);

                // Removing the pick empties the single-candidate list right away, so in that case
                // the next loop pass rebuilds it.
                recipeCollectionUpdate.Remove(recipeEnd);
            }
            return recipesWithCapacity;
        }
        #endregion
    }
}
