using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// The player's coins: a right answer to an exercise pays them, ingredient packs cost them.
    /// They are static, so they carry over from one level to the next.
    /// </summary>
    public class Wallet : MonoBehaviour
    {
        public static int coins;
        public TextMeshProUGUI coinsTMP;

        void Start()
        {
            coinsTMP.text = coins.ToString();
        }

        public static bool HaveEnoughCoinsToBuy(int cost)
        {
            return cost <= coins;
        }

        /// <summary>
        /// Adds the amount at once (a negative amount takes coins), then counts the text over to
        /// the new total in 0.25 s as OrderTab.UpdateTMPCount does. withPunch makes the text bounce.
        /// </summary>
        public IEnumerator IncrementWalletCoins(int amount, bool withPunch)
        {
            int iniCoins = coins;
            coins += amount;
            if (withPunch)
                coinsTMP.transform.DOPunchScale(new Vector3(0.25f, 0.25f, 0.25f), 0.5f, 2, 1f);

            float duration = 0.25f;
            float elapsed = 0;
            while (elapsed < duration)
            {
                elapsed += Time.deltaTime;
                coinsTMP.text = Mathf.RoundToInt(Mathf.Lerp(iniCoins, coins, elapsed / duration)).ToString();
                yield return null;
            }
            coinsTMP.text = coins.ToString();
        }

        /// <summary>
        /// Shakes the coin sprite beside the button that asked for too much, then puts it back at
        /// its resting local position.
        /// </summary>
        public void NoMoneyAnimation(Button _btn, GameObject _coin, Vector3 _iniPos)
        {
            _coin.transform.position = _btn.transform.position;
            _coin.transform.DOPunchPosition(new Vector3(0.25f, 0f, 0f), 0.5f, 10, 1f).OnComplete(() =>
            {
                _coin.transform.localPosition = _iniPos;
            });
        }
    }
}
