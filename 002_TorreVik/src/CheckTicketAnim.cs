using DG.Tweening;
using UnityEngine;

namespace TorreVik
{
    public class CheckTicketAnim : MonoBehaviour
    {
        public Sprite correctSpr;
        public Sprite incorrectSpr;
        Vector3 iniScale = Vector3.zero;
        SpriteRenderer image;
        Vector3 endScale;

        /// <summary>
        /// Remembers the scene scale as the peak size and hides itself until a ticket is checked.
        /// </summary>
        void Start()
        {
            image = GetComponent<SpriteRenderer>();
            endScale = transform.localScale;
            gameObject.SetActive(false);
        }

        public void StartAnim(Transform ticketLocation, bool isCorrect)
        {
            // Zero-duration tweens snap position and scale at once.
            transform.DOMove(ticketLocation.position, 0f);

            if (isCorrect)
            {
                image.sprite = correctSpr;
            }
            else
            {
                image.sprite = incorrectSpr;
            }

            transform.DOScale(iniScale, 0);

            gameObject.SetActive(true);

            // Two yoyo loops grow from zero to full scale in 0.5 s, shrink back in another 0.5 s,
            // then hide the object.
            transform.DOScale(endScale, 0.5f).SetLoops(2, LoopType.Yoyo).OnComplete(() => 
            {
                gameObject.SetActive(false);
            });
        }


    }

}
