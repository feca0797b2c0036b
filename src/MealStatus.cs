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

        /// <summary>
        /// 0 raw, 1 cooked on a grill or cut on a board, 2 burnt: the codes ChangeStatus takes.
        /// </summary>
        private int status;
        private BurguerMaker burguerMaker;
        private Transform realParent;
        private Vector3 iniPosition;

        public void EnableAlphaSprite(bool _enable){
            // Pone la img a alpha 1 si se activa la boolean esta, sin ahcer trampas con el componente reutilizable de canvas
            Color color = image.color;
            color.a = _enable ? 1f : 0f;
            image.color = color;
        }

        public void SetRealParent(){
            // coloca como se le den
            transform.parent = realParent;
        }

        public void SaveNewRealParent(Transform _newRealParent){
            // edita el nuevo parent
            realParent = _newRealParent;
        }

        public void SetDragginParent(){
            // carglo con el
            transform.parent = burguerMaker.dragginParent;
        }

        public bool IsTrashMeal(){
            // Si llega a coincidir true
            return status == 2;
        }

        public bool IsCrudeMeal(){
            // Si llega a coincidir true
            return status == 0;
        }

        public void SetBurguerMaker(BurguerMaker bm){
            // Se establece el burguer maker si hay cambio
            burguerMaker = bm;
        }

        public void SetIniPosition(Vector3 iniPos){
            //l mtodo especial no lo hace bien, igual que en dishclean
            iniPosition = iniPos;
        }

        public void AddFire(Fire _fire){
            // Aade a la lista privada del equipo un fire
            fires.Add(_fire);
            fire = _fire;
        }

        public void SetFire(Fire _fire){
            // En la lista de los fire, aade un fire al ltimo
            fire = _fire;
        }

        public void RemoveFire(Fire _fire){
            // Elimina el fire correspondiente
            fires.Remove(_fire);
            fire = fires.Count > 0 ? fires[fires.Count - 1] : null;
        }

        public bool HaveFire(){
            // Si la lista est llena true
            return fire != null;
        }

        public void SetTrashCube(TrashCube _trashCube){
            // Establece un trashCube
            trashCube = _trashCube;
        }

        public bool HaveTrashCube(){
            // Si el trash cube existe true
            return trashCube != null;
        }

        // Lanza a la papelera llamando a hide del trash cube
        public void SendToTrashCube(){
            //  si se puede como trash, eliminamos el padre si procede y lanza con el HIde del trashCube
            (HaveTrashCube() ? trashCube : burguerMaker.GetTrashCube()).RemoveMealTrash(this);
        }

        public void AddDish(Dish _dish){
            // Aade a la lista de los platos un dish y se coloca en su posicin
            dishes.Add(_dish);
        }

        //Solo el ultimo dish que se le mande 
        public void SetDish(Dish _dish){
            // Solo el ltimo dish que se le mande, por si hay mas de uno, para que no se duplique en caso de que exista
            dish = _dish;
        }

        public void RemoveDish(Dish _dish){
            // Elimina de la lista
            dishes.Remove(_dish);
        }
        
        /// <summary>
        /// The plate a finished burger sits on; the dish slots it is dragged over are in dishes.
        /// </summary>
        public Dish GetDish(){
            // Devuelve el ltimo
            return dish;
        }

        public bool HaveDish(){
            // Si hay al menos un dish, true
            return dish != null;
        }
        public bool HaveAnyDish(){
            // Si hay al menos un dish, true
            return dishes.Count > 0;
        }

        public void SetTableCut(TableCut _tableCut){
            // se le manda un nuevo tablecut
            tableCut = _tableCut;
        }
        /// <summary>
        /// Leaving its board frees the board for the next ingredient.
        /// </summary>
        public void RemoveTableCut(TableCut _tableCut){
            // Se elimina
            if (tableCut != _tableCut) return;
            _tableCut.SetOccuped(false);
            tableCut = null;
        }
        public bool HaveTableCut(){
            // Si tablecut existe, true
            return tableCut != null;
        }

        public void AddTicket(Ticket _ticket){
            // se aade a la lista
            tickets.Add(_ticket);
            ticket = _ticket;
        }

        public void RemoveTicket(Ticket _ticket){
            // se elimina de la lista
            tickets.Remove(_ticket);
            ticket = tickets.Count > 0 ? tickets[tickets.Count - 1] : null;
        }

        public Ticket GetTicket(){
            // se devuelve el ltimo
            return ticket;
        }

        public bool HaveTicket(){
            // Si hay al menos uno, true
            return ticket != null;
        }

        public bool CanBeCooked(){
            // Si llega a coincidir, y no se lo has enseado antes, true
            return canBeCooked;
        }

        public bool CanBeCutted(){
            // Si llega a coincidir, y no se lo has enseado antes, true
            return canBeCutted;
        }

        public void EndIngredient(){
            // activa ended
            ended = true;
        }

        public bool IsEnded(){
            // Se lo ensea a enduspaine
            return ended;
        }

        public Sprite GetSprite(){
            // Devuelve el sprite que ha sido seleccionado para que sea entregado a enduspaine
            return image.sprite;
        }

        public void DisableImage(){
            // Se desactiva la imagen
            image.enabled = false;
        }

        public void RestartEndedPosition(){
            // Se le transciona a a la posicion original
            SetRealParent();
            transform.DOMove(iniPosition, 0.5f);
            if (HaveDish()) ActiveShadowDishOnDrag(true);
        }

        /// <summary>
        /// Order matters: the stove is marked occupied before the move starts, so a second meal
        /// cannot claim it while the first one travels.
        /// </summary>
        public void SendToCook(){
            // Golpe de escala y sonido -> Fire.SetOccuped para que no pueda ser ocupado quemado -> RealParent -> transcicion posicion fire -> StartCooking del fire del start cooking del mealstatus
            fire.StartCooking();
        }

        public void SendToDish(){
            // Enter Effect -> transcicion posicin dish-> realparent al dish -> ActiveShadow true del dish
            Dish dishToAdd = dishes[dishes.Count - 1];
            SaveNewRealParent(dishToAdd.transform);
            SetRealParent();
            transform.position = dishToAdd.transform.position;
            dishToAdd.AddMeal(this);
        }

        public void SendToTableCut(bool withTransition){
            // Golpe de escala y sonido -> transicion a la posicion del tablecut boolean
            tableCut.CutMeal(this, withTransition);
        }

        // Corta el ingrediente y se activa la fruta
        public void CutIngredient(){
            // Se esconde img, se activa tableCut y se mueve al realparent
            EnableAlphaSprite(false);
        }

        public bool IsCutted(){
            // Se lo enseas a enduspaine
            return status == 1 && !canBeCooked;
        }

        public void SendToTicket(){
            // Golpe de scala y sonido -> que el dish se pierda de vista -> RealParent a ticket -> pasar posicionon como Ticket.IsMoving
            GetTicket().EndMeal(this);
        }


        /// <summary>
        /// Dragging is switched off while a move is running, so one meal cannot be dropped twice.
        /// </summary>
        public void DisableDragControl(){
            // Desactiva el draggable en una posicion de RAM temporal o no para un tiempo y asi no puede dar mas uno
            GetComponent<DragControl>().DisableDrag();
        }

        public void EnableDragControl(){
            // Reactiva el control de drop
            GetComponent<DragControl>().EnableDrag();
        }
    
        public void ActiveShadowDishOnDrag(bool active){
            dish.ActiveShadow(active);
        }

        public void RemoveMealBadPosition(){
            //delay y eliminamos y le restamos en los siguientes restantes, para meals, hacer un meterior strike con animacion
            DisableDragControl();
            transform.DOScale(0f, 0.25f).OnComplete(() =>
            {
                burguerMaker.IncrementMealRemoved(type);
                Destroy(gameObject);
            });
        }

        /// <summary>
        /// Other scripts rely on these numeric codes. Keep the mapping fixed when adding states.
        /// </summary>
        public void ChangeStatus(int _newStatus){
            // 0 -> Nothing, 1 -> CookStart, 2 -> ThrashCook, 3 -> CutStart, 4 -> ThrashCut, 5 -> DishStart, 6 -> ThrashDish, 7 -> Completed, 8 -> Completed2
            // El caso -> modifica el sprite y el estado interno para que funcionen los dems scripts
            status = _newStatus;
            if (_newStatus == 0) image.sprite = crudeImg;
            else if (_newStatus == 1) image.sprite = cookedImg;
            else if (_newStatus == 2) image.sprite = trashImg;
        }

        public bool ProcessedMeal(){
            // Pues eso igual que el endbefore, pero con inicializado
            return status != 0;
        }

        public bool IsBread(){
            // la original del draggable
            return type == TypeMeal.Bread;
        }
        public bool IsBurguer(){
            // la original del draggable
            return type == TypeMeal.Burguer;
        }
    }
}
