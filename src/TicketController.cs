/*
 * Runs the pool of order tickets: CreateTicket switches on a free ticket from ticketsList and
 * gives it a random finished recipe, and RemoveTicket switches it off again, with
 * activesTicketsList tracking the tickets in play. TryingMultiTickets paces new tickets while the
 * game timer runs, waiting longer the more tickets are active. Outcomes come back through
 * OnTicketEnds and OnTicketLostTime, which adjust game time and score and feed
 * per-ingredient-count tallies that ShowTicketsInfoEndGame logs. SetLevelTicket stores the loaded
 * level in a static field shared by every instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TorreVik
{
    public class TicketController : MonoBehaviour
    {
        public static int maxMealsPerTicket = 2;
        public enum LevelTicket
        {
            level1,
            level2,
            level3, 
            level4, 
            level5,
            level6,
            level7,
            level8,
            level9,
            level10,
            level11
        }
        public static LevelTicket levelTicket;
        public LevelTicket publicLevelTicket; 
        public GameController gameController;
        public Puntuations puntuations;
        public CheckTicketAnim checkTicketAnim;

        /// <summary>
        /// Fixed pool of ticket objects; CreateTicket treats a ticket whose GameObject is inactive
        /// as free.
        /// </summary>
        public List<Ticket> ticketsList;
        /// <summary>
        /// Tickets in play; its size drives both CanCreateTicket and the spacing of waits in
        /// TryingMultiTickets.
        /// </summary>
        public List<Ticket> activesTicketsList;
        Ticket currentTicket;

        public Transform disablePositionTicket;
        public Transform enablePositionTicket;

        public int totalLadrillos;
        public int totalEstrellas;

        [Header("Datos de Control")]
        private int totalTickets1Ingredientes;
        private int totalTickets2Ingredientes;
        private int totalTickets3Ingredientes;
        private int correctosTickets1Ingredientes;
        private int correctosTickets2Ingredientes;
        private int correctosTickets3Ingredientes;
        private bool multiTickets = true;

        public void SetLevelTicket()
        {
            // Levels 1 to 11 map to the matching value; any other number, including 0 and
            // negatives, falls back to level11.
            switch (ConfigLoader.levelLoaded)
            {
                case 1:
                    levelTicket = LevelTicket.level1;
                    break;
                case 2:
                    levelTicket = LevelTicket.level2;
                    break;
                case 3:
                    levelTicket = LevelTicket.level3;
                    break;
                case 4:
                    levelTicket = LevelTicket.level4;
                    break;
                case 5:
                    levelTicket = LevelTicket.level5;
                    break;
                case 6:
                    levelTicket = LevelTicket.level6;
                    break;
                case 7:
                    levelTicket = LevelTicket.level7;
                    break;
                case 8:
                    levelTicket = LevelTicket.level8;
                    break;
                case 9:
                    levelTicket = LevelTicket.level9;
                    break;
                case 10:
                    levelTicket = LevelTicket.level10;
                    break;
                case 11:
                    levelTicket = LevelTicket.level11;
                    break;
                default:
                    levelTicket = LevelTicket.level11;
                    break;
            }
            Debug.Log(string.Format("Level: {0}", levelTicket));
        }

        #region Create & Delete Ticket

        public void RestartTickets()
        {
            // Iterates the full pool rather than activesTicketsList, so RemoveTicket can remove
            // from that list without breaking the loop, and inactive tickets are reset as well.
            foreach (Ticket ticket in ticketsList)
            {
                RemoveTicket(ticket);
            }
        }

        public void RemoveTicket(Ticket ticket)
        {
            activesTicketsList.Remove(ticket);
            // Ticket.Load runs here and gives the ticket the controller reference its timer and
            // EndMeal need, so pooled tickets should pass through here, for instance via
            // RestartTickets, before their first CreateTicket.
            ticket.Load();
            ticket.RestartPosition(disablePositionTicket);
            // Deactivating marks the ticket free for CreateTicket; the list Remove above does
            // nothing if the ticket was not in play.
            ticket.gameObject.SetActive(false);
        }

        public bool CanCreateTicket()
        {
            return activesTicketsList.Count < ticketsList.Count;
        }
        public void SumaPuntos(int numLadrillos, int numEstrellas)
        {
            totalLadrillos += numLadrillos;
            totalEstrellas += numEstrellas;
        }

        public void OnTicketEnds(Ticket ticketEnded, bool isCorrect)
        {
            // Tickets with zero or more than three ingredients are not tallied, but they still
            // change time and score below.
            if (ticketEnded.numOfIngredients == 1)
            {
                if (isCorrect)
                {
                    correctosTickets1Ingredientes++;
                }
            }
            else if (ticketEnded.numOfIngredients == 2)
            {
                if (isCorrect)
                {
                    correctosTickets2Ingredientes++;
                }
            }
            else if (ticketEnded.numOfIngredients == 3)
            {
                if (isCorrect)
                {
                    correctosTickets3Ingredientes++;
                }
            }
            if (isCorrect)
            {
                // A correct dish adds five seconds to the game clock, and a wrong one takes five
                // away.
                gameController.IncrementTime(5);
            }
            else
            {
                gameController.IncrementTime(-5);
            }

            checkTicketAnim.StartAnim(ticketEnded.transform, isCorrect);
            puntuations.IncrementPuntuations(isCorrect, false);
        }

        public void OnTicketLostTime()
        {
            // An expired ticket only scores a loss, marked by the second flag; it changes neither
            // game time nor the correct-ticket tallies.
            puntuations.IncrementPuntuations(false, true);
        }
        public void CreateTicket()
        {
            bool theresTicket = false;
            foreach (Ticket ticket in ticketsList)
            {
                // The first inactive ticket in pool order is reused; if none is free the method
                // returns without assigning a recipe.
                if (!ticket.gameObject.activeSelf)
                {
                    SetCurrentTicket(ticket);
                    activesTicketsList.Add(ticket);
                    ticket.gameObject.SetActive(true);
                    theresTicket = true;
                    ticket.EnableTicketPosition(enablePositionTicket);
                    break;
                }
            }

            if (!theresTicket)
                return;

            // currentTicket was set in the loop above, so this is the ticket just activated.
            SetRandomBurguerOnTiquet(currentTicket);
        }

        #endregion

        #region Multitickets
        public IEnumerator TryingMultiTickets()
        {
            // Two tickets open at once at the start, then at most one more per pass of the loop.
            CreateTicket();
            CreateTicket();
            while (multiTickets && GameController.IsTimerRunning())
            {
                // The wait grows with the active count: 5 seconds with none active, 10 with one,
                // 15 with two and 20 with three or more. Each check reads the count after the
                // previous wait, so tickets that finish mid-wait shorten it.
                yield return new WaitForSeconds(5);
                if (activesTicketsList.Count >= 1)
                    yield return new WaitForSeconds(5);
                if (activesTicketsList.Count >= 2)
                    yield return new WaitForSeconds(5);
                if (activesTicketsList.Count >= 3)
                    yield return new WaitForSeconds(5);

                // Checked again after the waits because the game may have stopped or paused, or
                // the pool filled, in the meantime; a skipped pass creates nothing and the loop
                // waits again.
                if (GameController.IsTimerRunning() && CanCreateTicket() && !GameController.pauseTimer)
                    CreateTicket();
            }
        }
        #endregion

        #region SetTiquet
        void SetRandomBurguerOnTiquet(Ticket ticket)
        {
            var mealRecipe = Resources.GetRecipeEnded();
            ticket.TicketComesPlay(mealRecipe);

            // The ingredient count is known only after TicketComesPlay, so the tally has to come
            // after it.
            if (ticket.numOfIngredients == 1)
            {
                totalTickets1Ingredientes++;
            }
            else if (ticket.numOfIngredients == 2)
            {
                totalTickets2Ingredientes++;
            }
            else if (ticket.numOfIngredients == 3)
            {
                totalTickets3Ingredientes++;
            }
        }

        public void SetCurrentTicket(Ticket ticket)
        {
            currentTicket = ticket;
        }

        public void ShowTicketsInfoEndGame()
        {
            Debug.Log(string.Format("Total tickets 1 Ing.: {0}", totalTickets1Ingredientes));
            Debug.Log(string.Format("Total tickets 2 Ing.: {0}", totalTickets2Ingredientes));
            Debug.Log(string.Format("Total tickets 3 Ing.: {0}", totalTickets3Ingredientes));
            Debug.Log(string.Format("Correctos tickets 1 Ing.: {0}", correctosTickets1Ingredientes));
            Debug.Log(string.Format("Correctos tickets 2 Ing.: {0}", correctosTickets2Ingredientes));
            Debug.Log(string.Format("Correctos tickets 3 Ing.: {0}", correctosTickets3Ingredientes));
        }
        #endregion
    } 
}
