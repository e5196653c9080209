/*
 * Initializes Unity Ads with gameId and the test-mode flag, then polls every half second until an
 * ad is ready and shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


public class ShowAdOnStart : MonoBehaviour
{
    public string gameId;
    public bool enableTestMode = true;

    IEnumerator Start()
    {
        Advertisement.Initialize(gameId, enableTestMode);
        while (!Advertisement.isInitialized || !Advertisement.IsReady())
        {
            yield return new WaitForSeconds(0.5f);
            Debug.Log(Advertisement.IsReady());
        }
        Advertisement.Show();
        Debug.Log("ads");
    }
}
