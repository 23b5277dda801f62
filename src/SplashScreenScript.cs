/*
 * Shows splash logos in turn from a coroutine and then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

public class SplashScreenScript : MonoBehaviour
{
    public GameObject alverenLogo;
    public GameObject valvirenLogo;
    public GameObject roarLogo;
	void Start()
	{
       StartCoroutine(loadMenuScene());
    }

    IEnumerator loadMenuScene()
    {
       // 1.5 + 1.5 + 2 seconds give five seconds in all before the menu loads.
       yield return new WaitForSeconds(1.5f);
        alverenLogo.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        valvirenLogo.SetActive(false);
        roarLogo.SetActive(true);
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("menuScene");
    }
}
