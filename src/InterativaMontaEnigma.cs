using UnityEngine;
using System.Collections;

/// <summary>
/// Each click on a piece raises a shared count and removes this component, so a piece counts only
/// once. The seventh click resets the count, waits 1.5 seconds and advances the quiz.
/// </summary>
public class InterativaMontaEnigma : MonoBehaviour {

    private static int contagem = 0;

        void OnMouseDown()
    {
        contagem++;
        if (contagem < 7)
        {
            Destroy(gameObject.GetComponent<InterativaMontaEnigma>());
        }
        else if (contagem == 7)
        {
            contagem = 0;
            StartCoroutine("Win");
        }
        else
        {
            contagem = 0;
            GameQuizManager.instance.GoFail();
        }
    }
    
    IEnumerator Win()
    {
        yield return new WaitForSeconds(1.5f);
        GameQuizManager.instance.GoSuccess();
    }
}
