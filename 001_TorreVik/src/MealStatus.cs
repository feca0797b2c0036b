using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEditor;

namespace TorreVik
{
    /// <summary>
    /// State of one ingredient instance: raw, cooked, cut, trashed or ended. It also holds links to
    /// the stove, plate, board and ticket it is on.
    /// </summary>
    public class MealStatus : MonoBehaviour
    {
        /// <summary>
        /// None comes first, so a field left unset reads as None. The order of the values also
        /// fixes their integer values.
        /// </summary>
        public enum TypeMeal{None, Bread, Burguer, Tomato, Cheese, Letuce, Onion}
        public TypeMeal type;
        public bool canBeCooked;
        public bool canBeCutted;
        public bool ended;
        public Sprite crudeImg;
        public Sprite cookedImg;
        public Sprite trashImg;
        public Image image;

        //Lists
        public Fire fire;
        public List<Fire> fires;
        public Dish dish;
        public List<Dish> dishes;
        public TableCut tableCut;
        public TrashCube trashCube;
        public Ticket ticket;
        public List<Ticket> tickets;

        public void EnableAlphaSprite(bool _enable){
            // Pone la img a alpha 1 si se activa la boolean esta, sin ahcer trampas con el componente reutilizable de canvas
        }

        public void SetRealParent(){
            // coloca como se le den
        }

        public void SaveNewRealParent(Transform _newRealParent){
            // edita el nuevo parent
        }

        public void SetDragginParent(){
            // carglo con el
        }

        /// <summary>
        /// As shown it always returns true.
        /// </summary>
        public bool IsTrashMeal(){
            // Si llega a coincidir true
            return true;
        }

        public bool IsCrudeMeal(){
            // Si llega a coincidir true
            return true;
        }

        public void SetBurguerMaker(BurguerMaker bm){
            // Se establece el burguer maker si hay cambio
        }

        public void SetIniPosition(Vector3 iniPos){
            //l mtodo especial no lo hace bien, igual que en dishclean
        }

        public void AddFire(Fire _fire){
            // Aade a la lista privada del equipo un fire
        }

        public void SetFire(Fire _fire){
            // En la lista de los fire, aade un fire al ltimo
        }

        public void RemoveFire(Fire _fire){
            // Elimina el fire correspondiente
        }

        public bool HaveFire(){
            // Si la lista est llena true
            return true;
        }

        public void SetTrashCube(TrashCube _trashCube){
            // Establece un trashCube
        }

        public bool HaveTrashCube(){
            // Si el trash cube existe true
            return true;
        }

        // Lanza a la papelera llamando a hide del trash cube
        public void SendToTrashCube(){
            //  si se puede como trash, eliminamos el padre si procede y lanza con el HIde del trashCube
        }

        public void AddDish(Dish _dish){
            // Aade a la lista de los platos un dish y se coloca en su posicin
        }

        //Solo el ultimo dish que se le mande 
        public void SetDish(Dish _dish){
            // Solo el ltimo dish que se le mande, por si hay mas de uno, para que no se duplique en caso de que exista
        }

        public void RemoveDish(Dish _dish){
            // Elimina de la lista
        }
        
        /// <summary>
        /// As shown it returns a new Dish rather than an entry from the list.
        /// </summary>
        public Dish GetDish(){
            // Devuelve el ltimo
            return new Dish();
        }

        public bool HaveDish(){
            // Si hay al menos un dish, true
            return true;
        }
        public bool HaveAnyDish(){
            // Si hay al menos un dish, true
            return true;
        }

        public void SetTableCut(TableCut _tableCut){
            // se le manda un nuevo tablecut
        }
        public void RemoveTableCut(TableCut _tableCut){
            // Se elimina
        }
        public bool HaveTableCut(){
            // Si tablecut existe, true
            return true;
        }

        public void AddTicket(Ticket _ticket){
            // se aade a la lista
        }

        public void RemoveTicket(Ticket _ticket){
            // se elimina de la lista
        }

        /// <summary>
        /// As shown it returns a new Ticket.
        /// </summary>
        public Ticket GetTicket(){
            // se devuelve el ltimo
            return new Ticket();
        }

        public bool HaveTicket(){
            // Si hay al menos uno, true
            return true;
        }

        public bool CanBeCooked(){
            // Si llega a coincidir, y no se lo has enseado antes, true
            return true;
        }

        public bool CanBeCutted(){
            // Si llega a coincidir, y no se lo has enseado antes, true
            return true;
        }

        public void EndIngredient(){
            // activa ended
        }

        public bool IsEnded(){
            // Se lo ensea a enduspaine
            return true;
        }

        public Sprite GetSprite(){
            // Devuelve el sprite que ha sido seleccionado para que sea entregado a enduspaine
            return null;
        }

        public void DisableImage(){
            // Se desactiva la imagen
        }

        public void RestartEndedPosition(){
            // Se le transciona a a la posicion original
        }

        /// <summary>
        /// Order matters: the stove is marked occupied before the move starts, so a second meal
        /// cannot claim it while the first one travels.
        /// </summary>
        public void SendToCook(){
            // Golpe de escala y sonido -> Fire.SetOccuped para que no pueda ser ocupado quemado -> RealParent -> transcicion posicion fire -> StartCooking del fire del start cooking del mealstatus
        }

        public void SendToDish(){
            // Enter Effect -> transcicion posicin dish-> realparent al dish -> ActiveShadow true del dish
        }

        public void SendToTableCut(bool withTransition){
            // Golpe de escala y sonido -> transicion a la posicion del tablecut boolean
        }

        // Corta el ingrediente y se activa la fruta
        public void CutIngredient(){
            // Se esconde img, se activa tableCut y se mueve al realparent
        }

        public bool IsCutted(){
            // Se lo enseas a enduspaine
            return true;
        }

        public void SendToTicket(){
            // Golpe de scala y sonido -> que el dish se pierda de vista -> RealParent a ticket -> pasar posicionon como Ticket.IsMoving
        }


        /// <summary>
        /// Dragging is switched off while a move is running, so one meal cannot be dropped twice.
        /// </summary>
        public void DisableDragControl(){
            // Desactiva el draggable en una posicion de RAM temporal o no para un tiempo y asi no puede dar mas uno
        }

        public void EnableDragControl(){
            // Reactiva el control de drop
        }
    
        public void ActiveShadowDishOnDrag(bool active){
        }

        public void RemoveMealBadPosition(){
            //delay y eliminamos y le restamos en los siguientes restantes, para meals, hacer un meterior strike con animacion
        }

        /// <summary>
        /// Other scripts rely on these numeric codes. Keep the mapping fixed when adding states.
        /// </summary>
        public void ChangeStatus(int _newStatus){
            // 0 -> Nothing, 1 -> CookStart, 2 -> ThrashCook, 3 -> CutStart, 4 -> ThrashCut, 5 -> DishStart, 6 -> ThrashDish, 7 -> Completed, 8 -> Completed2
            // El caso -> modifica el sprite y el estado interno para que funcionen los dems scripts
        }

        public bool ProcessedMeal(){
            // Pues eso igual que el endbefore, pero con inicializado
            return true;
        }

        public bool IsBread(){
            // la original del draggable
            return true;
        }
        public bool IsBurguer(){
            // la original del draggable
            return true;
        }
    }
}
