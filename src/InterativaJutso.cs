using UnityEngine;
using System.Collections;

/// <summary>
/// Tracks a six-step button sequence. contaEconfere accepts only the next expected number and sets
/// itsOk, which lets passaFrame swap the visible scene once. After button 6 it waits one second and
/// then advances the quiz; a wrong number fails at once.
/// </summary>
public class InterativaJutso : MonoBehaviour {

	int contadorDeOrdem = 1;
    bool itsOk;
    public GameObject[] cenasToHide;

    public void contaEconfere(int numeroBotao)
    {
        if (numeroBotao == contadorDeOrdem)
        {
            contadorDeOrdem++;
            itsOk = true;
            Debug.Log("Heureca");
            if (numeroBotao == 6)
            {
                StartCoroutine(Win());
                
            }
        }
        else
        {
            GameQuizManager.instance.GoFail();
        }
    }
    
    public void passaFrame(GameObject cenaProxima)
    {
        if (itsOk)
        {
            foreach (GameObject cenaToHide in cenasToHide)
            {
                cenaToHide.SetActive(false);
            }
            cenaProxima.SetActive(true);
            // Clearing itsOk means each correct press allows only one frame change.
            itsOk = false;
        }
    }
    IEnumerator Win()
    {
        Debug.Log("Before Waiting 1 seconds");
        yield return new WaitForSeconds(1);
        GameQuizManager.instance.GoSuccess();
        Debug.Log("After Waiting 1 Seconds");
    }
}
