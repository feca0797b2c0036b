/*
 * Adds to OrderTab a coroutine that waits a tenth of a second of real time before it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace TorreVik
{
    public partial class OrderTab : MonoBehaviour
    {
        /// <summary>
        /// It uses real time, so a timeScale of 0 does not stall it.
        /// </summary>
        IEnumerator UpdateRemainingTMP(int _iniValue, int _targetPoints, TextMeshProUGUI _TMP){
            //Animacin del UpdateremainingMealTMP
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }
}
