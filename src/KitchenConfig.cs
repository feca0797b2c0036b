using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik
{
    /// <summary>
    /// Per-level setup of the kitchen. Load must run before play starts, and every level switch
    /// here falls to default for level 12 and beyond.
    /// </summary>
    public class KitchenConfig : MonoBehaviour
    {
        //Configuración de los aspectos de la cocina
        #region Config Kitchen Aspect
        //Variables a configurar
        private BurguerMaker burguerMaker; //Referencia de las tablas para poder setearlas
        private GameController gameController; //Referencia de las estaciones de comida
        public OrderTab orderTab; //Referencia al panel de ordenes para cambiar entre los tipos de comida a utilizar
        public DishesCleanPost dishesCleanPost; //Referencia al puesto de platos limpios
        /// <summary>
        /// Built in SetCrateTypesByLevel with one entry per meal post, indices 0 to 5, and handed
        /// to the order panel as is.
        /// </summary>
        private List<MealStatus.TypeMeal> typeMeals; //Lista de tipos de comida en orden

        [Header("Aspecto cocina")]
        //Sprite inicial con el que se generará la cocina
        public SpriteRenderer cocinaActual; //Sprite principal de la cocina
        /// <summary>
        /// Needs at least four entries: 0 for levels 1-4, 1 for 5-6, 2 for 7-11 and 3 for
        /// everything later.
        /// </summary>
        public List<Sprite> spriteListCocinas; //Imagenes correspondientes a las cocinas + salsas

        [Header("Sprites Fogones")]
        //Sprites de los fogones
        public List<Sprite> spriteListFire1; //Imagenes de los 3 estados del fogon 1
        /// <summary>
        /// Same layout as fire 1, with twelve entries. Index 0-3 is used for levels 5-6, 4-7 for
        /// 7-11 and 8-11 for later levels.
        /// </summary>
        public List<Sprite> spriteListFire2; //Imagenes de los 3 estados del fogon 2
        /// <summary>
        /// Same layout and the same twelve entries as fire 2.
        /// </summary>
        public List<Sprite> spriteListFire3; //Imagenes de los 3 estados del fogon 3
        /// <summary>
        /// Only used from level 12 on, so only index 0-3 is read.
        /// </summary>
        public List<Sprite> spriteListFire4; //Imagenes de los 3 estados del fogon 4

        [Header("Sprites Tablas")]
        //Sprites de las tablas
        public List<Sprite> spriteListTablecut1; //Imagenes de las tablas para el fogon 1
        /// <summary>
        /// Same nine-entry layout. Only read from level 9 on.
        /// </summary>
        public List<Sprite> spriteListTablecut2; //Imagenes de las tablas para el fogon 2
        /// <summary>
        /// Same nine-entry layout. Read from level 3 on.
        /// </summary>
        public List<Sprite> spriteListTablecut3; //Imagenes de las tablas para el fogon 3


        public void Load()
        {
            // Both components must sit on this same GameObject, or the setters below fail on a
            // null reference.
            burguerMaker = GetComponent<BurguerMaker>();
            gameController = GetComponent<GameController>();

            SetCocina();
            SetTablesSprites();
            SetFireSprites();
            // Must run before SetTypesToOrderTab, because it fills typeMeals, which the order
            // panel then reads.
            SetCrateTypesByLevel();
            // Passes typeMeals as built in the previous step. Calling it first would hand over a
            // null list.
            SetTypesToOrderTab();
            SetMaxDishes();
        }

        //Función para decidir el aspecto de la cocina según el nivel actual
        private void SetCocina()
        {
            //Cambio del aspecto de la cocina
            switch (TicketController.levelTicket)
            {
                case TicketController.LevelTicket.level1:
                case TicketController.LevelTicket.level2:
                case TicketController.LevelTicket.level3:
                case TicketController.LevelTicket.level4:
                    // Levels 1-4 share the first kitchen look.
                    cocinaActual.sprite = spriteListCocinas[0];
                    break;
                case TicketController.LevelTicket.level5:
                case TicketController.LevelTicket.level6:
                    cocinaActual.sprite = spriteListCocinas[1];
                    break;
                case TicketController.LevelTicket.level7:
                case TicketController.LevelTicket.level8:
                case TicketController.LevelTicket.level9:
                case TicketController.LevelTicket.level10:
                case TicketController.LevelTicket.level11:
                    cocinaActual.sprite = spriteListCocinas[2];
                    break;
                default:
                    cocinaActual.sprite = spriteListCocinas[3];
                    break;
            }
        }

        //Función para decidir el aspecto de las tablas según el nivel actual
        private void SetTablesSprites()
        {
            switch (TicketController.levelTicket)
            {
                case TicketController.LevelTicket.level1:
                case TicketController.LevelTicket.level2:
                    //Configuración de las tablas en el 1 nivel
                    burguerMaker.tableCuts[0].SetSpriteLists(spriteListTablecut1[0],
                                                             new List<Sprite> { spriteListTablecut1[1], spriteListTablecut1[2] },
                                                             new List<Sprite> { spriteListTablecut1[3], spriteListTablecut1[4] },
                                                             new List<Sprite> { spriteListTablecut1[5], spriteListTablecut1[6] },
                                                             new List<Sprite> { spriteListTablecut1[7], spriteListTablecut1[8] });
                    // Only the first table is in use on levels 1-2. The other two are hidden, not
                    // given sprites.
                    burguerMaker.tableCuts[1].gameObject.SetActive(false);
                    burguerMaker.tableCuts[2].gameObject.SetActive(false);
                    break;
                case TicketController.LevelTicket.level3:
                case TicketController.LevelTicket.level4:
                case TicketController.LevelTicket.level5:
                case TicketController.LevelTicket.level6:
                case TicketController.LevelTicket.level7:
                case TicketController.LevelTicket.level8:
                    //Configuración de las tablas en el 2 y 3 nivel
                    burguerMaker.tableCuts[0].SetSpriteLists(spriteListTablecut1[0],
                                                             new List<Sprite> { spriteListTablecut1[1], spriteListTablecut1[2] },
                                                             new List<Sprite> { spriteListTablecut1[3], spriteListTablecut1[4] },
                                                             new List<Sprite> { spriteListTablecut1[5], spriteListTablecut1[6] },
                                                             new List<Sprite> { spriteListTablecut1[7], spriteListTablecut1[8] });
                    // Levels 3-8 use tables 1 and 3. Table 2 stays hidden until level 9.
                    burguerMaker.tableCuts[1].gameObject.SetActive(false);
                    // Table 3 takes its own sprite list even while table 2 is off, so each index
                    // keeps its matching sprites.
                    burguerMaker.tableCuts[2].SetSpriteLists(spriteListTablecut3[0],
                                                             new List<Sprite> { spriteListTablecut3[1], spriteListTablecut3[2] },
                                                             new List<Sprite> { spriteListTablecut3[3], spriteListTablecut3[4] },
                                                             new List<Sprite> { spriteListTablecut3[5], spriteListTablecut3[6] },
                                                             new List<Sprite> { spriteListTablecut3[7], spriteListTablecut3[8] });
                    break;
                case TicketController.LevelTicket.level9:
                case TicketController.LevelTicket.level10:
                case TicketController.LevelTicket.level11:
                    //Configuración de las tablas del fogon 1
                    burguerMaker.tableCuts[0].SetSpriteLists(spriteListTablecut1[0],
                                                             new List<Sprite> { spriteListTablecut1[1], spriteListTablecut1[2] },
                                                             new List<Sprite> { spriteListTablecut1[3], spriteListTablecut1[4] },
                                                             new List<Sprite> { spriteListTablecut1[5], spriteListTablecut1[6] },
                                                             new List<Sprite> { spriteListTablecut1[7], spriteListTablecut1[8] });

                    //Configuración de las tablas del fogon 2
                    burguerMaker.tableCuts[1].SetSpriteLists(spriteListTablecut2[0],
                                                             new List<Sprite> { spriteListTablecut2[1], spriteListTablecut2[2] },
                                                             new List<Sprite> { spriteListTablecut2[3], spriteListTablecut2[4] },
                                                             new List<Sprite> { spriteListTablecut2[5], spriteListTablecut2[6] },
                                                             new List<Sprite> { spriteListTablecut2[7], spriteListTablecut2[8] });

                    //Configuración de las tablas del fogon 3
                    burguerMaker.tableCuts[2].SetSpriteLists(spriteListTablecut3[0],
                                                             new List<Sprite> { spriteListTablecut3[1], spriteListTablecut3[2] },
                                                             new List<Sprite> { spriteListTablecut3[3], spriteListTablecut3[4] },
                                                             new List<Sprite> { spriteListTablecut3[5], spriteListTablecut3[6] },
                                                             new List<Sprite> { spriteListTablecut3[7], spriteListTablecut3[8] });
                    break;
                // From level 12 on, the setup is the same as for levels 9-11.
                default:
                    //Configuración de las tablas del fogon 1
                    burguerMaker.tableCuts[0].SetSpriteLists(spriteListTablecut1[0],
                                                             new List<Sprite> { spriteListTablecut1[1], spriteListTablecut1[2] },
                                                             new List<Sprite> { spriteListTablecut1[3], spriteListTablecut1[4] },
                                                             new List<Sprite> { spriteListTablecut1[5], spriteListTablecut1[6] },
                                                             new List<Sprite> { spriteListTablecut1[7], spriteListTablecut1[8] });

                    //Configuración de las tablas del fogon 2
                    burguerMaker.tableCuts[1].SetSpriteLists(spriteListTablecut2[0],
                                                             new List<Sprite> { spriteListTablecut2[1], spriteListTablecut2[2] },
                                                             new List<Sprite> { spriteListTablecut2[3], spriteListTablecut2[4] },
                                                             new List<Sprite> { spriteListTablecut2[5], spriteListTablecut2[6] },
                                                             new List<Sprite> { spriteListTablecut2[7], spriteListTablecut2[8] });

                    //Configuración de las tablas del fogon 3
                    burguerMaker.tableCuts[2].SetSpriteLists(spriteListTablecut3[0],
                                                             new List<Sprite> { spriteListTablecut3[1], spriteListTablecut3[2] },
                                                             new List<Sprite> { spriteListTablecut3[3], spriteListTablecut3[4] },
                                                             new List<Sprite> { spriteListTablecut3[5], spriteListTablecut3[6] },
                                                             new List<Sprite> { spriteListTablecut3[7], spriteListTablecut3[8] });
                    break;
            }
        }

        //Función para decidir el aspecto de los fogones según el nivel actual
        private void SetFireSprites()
        {
            switch (TicketController.levelTicket)
            {
                case TicketController.LevelTicket.level1:
                case TicketController.LevelTicket.level2:
                case TicketController.LevelTicket.level3:
                case TicketController.LevelTicket.level4:
                    //Configuración de los fogones del fogon 1
                    burguerMaker.fires[0].SetSprites(spriteListFire1[0], new List<Sprite> { spriteListFire1[1], spriteListFire1[2], spriteListFire1[3] });
                    // Stations that a level does not use are switched off here rather than left
                    // with old sprites.
                    burguerMaker.fires[1].DisableFireOnGame();
                    burguerMaker.fires[2].DisableFireOnGame();
                    burguerMaker.fires[3].DisableFireOnGame();
                    break;
                case TicketController.LevelTicket.level5:
                case TicketController.LevelTicket.level6:
                    //Configuración de los fogones del fogon 1
                    burguerMaker.fires[0].DisableFireOnGame();

                    //Configuración de los fogones del fogon 2
                    burguerMaker.fires[1].SetSprites(spriteListFire2[0], new List<Sprite> { spriteListFire2[1], spriteListFire2[2], spriteListFire2[3] });

                    //Configuración de los fogones del fogon 3
                    burguerMaker.fires[2].SetSprites(spriteListFire3[0], new List<Sprite> { spriteListFire3[1], spriteListFire3[2], spriteListFire3[3] });

                    burguerMaker.fires[3].DisableFireOnGame();
                    break;
                case TicketController.LevelTicket.level7:
                case TicketController.LevelTicket.level8:
                case TicketController.LevelTicket.level9:
                case TicketController.LevelTicket.level10:
                case TicketController.LevelTicket.level11:
                    //Configuración de los fogones del fogon 1
                    burguerMaker.fires[0].SetSprites(spriteListFire1[4], new List<Sprite> { spriteListFire1[5], spriteListFire1[6], spriteListFire1[7] });

                    //Configuración de los fogones del fogon 2
                    burguerMaker.fires[1].SetSprites(spriteListFire2[4], new List<Sprite> { spriteListFire2[5], spriteListFire2[6], spriteListFire2[7] });

                    //Configuración de los fogones del fogon 3
                    burguerMaker.fires[2].SetSprites(spriteListFire3[4], new List<Sprite> { spriteListFire3[5], spriteListFire3[6], spriteListFire3[7] });

                    // Fire 4 stays off through level 11.
                    burguerMaker.fires[3].DisableFireOnGame();
                    break;
                default:
                    //Configuración de los fogones del fogon 1
                    burguerMaker.fires[0].SetSprites(spriteListFire1[8], new List<Sprite> { spriteListFire1[9], spriteListFire1[10], spriteListFire1[11] });

                    //Configuración de los fogones del fogon 2
                    burguerMaker.fires[1].SetSprites(spriteListFire2[8], new List<Sprite> { spriteListFire2[9], spriteListFire2[10], spriteListFire2[11] });

                    //Configuración de los fogones del fogon 3
                    burguerMaker.fires[2].SetSprites(spriteListFire3[8], new List<Sprite> { spriteListFire3[9], spriteListFire3[10], spriteListFire3[11] });

                    //Configuración de los fogones del fogon 4
                    burguerMaker.fires[3].SetSprites(spriteListFire4[0], new List<Sprite> { spriteListFire4[1], spriteListFire4[2], spriteListFire4[3] });
                    break;
            }
        }

        //Función para la maxima cantidad de platos por nivel
        private void SetMaxDishes()
        {
            switch (TicketController.levelTicket)
            {
                case TicketController.LevelTicket.level1:
                    // The cap does not follow the level order: 4, then 3, then 2 for levels 3-7,
                    // back to 4 for levels 8-9, then 2 again.
                    dishesCleanPost.SetMaxCleanDishes(4);
                    break;
                case TicketController.LevelTicket.level2:
                    dishesCleanPost.SetMaxCleanDishes(3);
                    break;
                case TicketController.LevelTicket.level3:
                case TicketController.LevelTicket.level4:
                case TicketController.LevelTicket.level5:
                case TicketController.LevelTicket.level6:
                case TicketController.LevelTicket.level7:
                    dishesCleanPost.SetMaxCleanDishes(2);
                    break;
                case TicketController.LevelTicket.level8:
                case TicketController.LevelTicket.level9:
                    dishesCleanPost.SetMaxCleanDishes(4);
                    break;
                case TicketController.LevelTicket.level10:
                    dishesCleanPost.SetMaxCleanDishes(2);
                    break;
                case TicketController.LevelTicket.level11:
                    dishesCleanPost.SetMaxCleanDishes(2);
                    break;
                default:
                    // Level 12 and later keep a cap of two clean dishes.
                    dishesCleanPost.SetMaxCleanDishes(2);
                    break;
            }
        }

        //Función para activar los necesarios desde los elementos de las cajas de Ingredientes
        private void SetCrateTypesByLevel()
        {
            // This starts empty, so if no case filled it, the clean-up loop below would switch off
            // every crate from index 2 on.
            List<MealStatus.TypeMeal> auxIngridientsList = new List<MealStatus.TypeMeal>(); //Lista de tipos de ingredientes auxiliar
            // Posts 0 and 1 are always burger and bread. Random ingredients only fill posts from
            // index 2 on.
            gameController.mealPostsList[0].typeMeal = MealStatus.TypeMeal.Burguer;
            gameController.mealPostsList[1].typeMeal = MealStatus.TypeMeal.Bread;

            switch (TicketController.levelTicket)
            {
                case TicketController.LevelTicket.level1:
                    //Obtencion aleatoria 1 tipo de ingrediente para el nivel 1
                    auxIngridientsList = GetRandomIngredient(1);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        // The offset of 2 skips the fixed burger and bread posts. For example, two
                        // ingredients land on posts 2 and 3.
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level2:
                    //Obtencion aleatoria 2 tipo de ingrediente para el nivel 2
                    auxIngridientsList = GetRandomIngredient(2);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level3:
                    //Obtencion aleatoria 3 tipo de ingrediente para el nivel 3
                    auxIngridientsList = GetRandomIngredient(3);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    // Assigning the same list a second time leaves the posts unchanged.
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level4:
                    //Obtencion aleatoria 2 tipo de ingrediente para el nivel 4
                    auxIngridientsList = GetRandomIngredient(2);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level5:
                    //Obtencion aleatoria 3 tipo de ingrediente para el nivel 5
                    auxIngridientsList = GetRandomIngredient(3);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level6:
                    //Obtencion aleatoria 3 tipo de ingrediente para el nivel 6
                    auxIngridientsList = GetRandomIngredient(3);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level7:
                    //Obtencion aleatoria 3 tipo de ingrediente para el nivel 7
                    auxIngridientsList = GetRandomIngredient(3);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level8:
                    //Obtencion aleatoria 4 tipo de ingrediente para el nivel 8
                    auxIngridientsList = GetRandomIngredient(4);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level9:
                    //Obtencion aleatoria 4 tipo de ingrediente para el nivel 9
                    auxIngridientsList = GetRandomIngredient(4);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level10:
                    //Obtencion aleatoria 4 tipo de ingrediente para el nivel 10
                    auxIngridientsList = GetRandomIngredient(4);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                case TicketController.LevelTicket.level11:
                    //Obtencion aleatoria 4 tipo de ingrediente para el nivel 11
                    auxIngridientsList = GetRandomIngredient(4);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
                default:
                    //Obtencion aleatoria todos los tipos de ingredientes del nivel 12 en adelante
                    auxIngridientsList = GetRandomIngredient(4);
                    //Asignación del tipo de cajas correspondiente
                    for (int i = 0; i < auxIngridientsList.Count; i++)
                    {
                        gameController.mealPostsList[i + 2].typeMeal = auxIngridientsList[i];
                    }
                    break;
            }

            //Desactivacion de las cajas de ingredientes que no se utilicen
            for (int i = auxIngridientsList.Count + 2; i < gameController.mealPostsList.Count; i++)
            {
                // The parent object is switched off, so the whole crate disappears, not only the
                // post component.
                gameController.mealPostsList[i].transform.parent.gameObject.SetActive(false);
            }

            //Asignacion del total de tipos de comida
            typeMeals = new List<MealStatus.TypeMeal> { gameController.mealPostsList[0].typeMeal,
                                                        gameController.mealPostsList[1].typeMeal,
                                                        gameController.mealPostsList[2].typeMeal,
                                                        gameController.mealPostsList[3].typeMeal,
                                                        gameController.mealPostsList[4].typeMeal,
                                                        gameController.mealPostsList[5].typeMeal};

        }

        //Función para generar un MealStatus aleatorio en funcion de los numeros estipulados para cada nivel
        //La función resta a la lista de MealStatus aleatorios las ya asignadas
        private List<MealStatus.TypeMeal> GetRandomIngredient(int numOfIngredients)
        {
            // Logs the requested count each time the method is called.
            Debug.Log("Types: " + numOfIngredients);

            //Generacion de lista de MealStatus
            List<MealStatus.TypeMeal> randomMealList = new List<MealStatus.TypeMeal> { MealStatus.TypeMeal.Tomato,
                                                                                       MealStatus.TypeMeal.Cheese,
                                                                                       MealStatus.TypeMeal.Letuce,
                                                                                       MealStatus.TypeMeal.Onion};

            List<MealStatus.TypeMeal> list = new List<MealStatus.TypeMeal>();
            for (int i = 0; i < numOfIngredients; i++)
            {
                // Unity's integer Random.Range excludes the upper bound, so the index always falls
                // inside the remaining pool.
                MealStatus.TypeMeal auxTypeMeal = randomMealList[Random.Range(0, randomMealList.Count)];
                list.Add(auxTypeMeal);
                // Removing the pick prevents the same ingredient from being drawn twice. For
                // example, after drawing Cheese, the next pick is from Tomato, Letuce and Onion.
                randomMealList.Remove(auxTypeMeal);
            }

            return list;
        }

        //Funcion para asignar los tipos de ingredientes actuales a las ordenes correspondientes
        private void SetTypesToOrderTab()
        {
            // typeMeals must already be set by SetCrateTypesByLevel when this runs.
            orderTab.SetTypesToOrder(typeMeals);
        }
        #endregion
    }
}
