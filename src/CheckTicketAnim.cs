/*
 * Holds correct and incorrect ticket sprites; Start caches the renderer and the scene-set scale,
 * then hides the object.
 */
using DG.Tweening;
using UnityEngine;

namespace TorreVik
{
    public partial class CheckTicketAnim : MonoBehaviour
    {
        public Sprite correctSpr;
        public Sprite incorrectSpr;
        Vector3 iniScale = Vector3.zero;
        SpriteRenderer image;
        Vector3 endScale;

        void Start()
        {
            image = GetComponent<SpriteRenderer>();
            // Keeps the scale set in the scene, while iniScale starts at zero.
            endScale = transform.localScale;
            gameObject.SetActive(false);
        }
    }

}
