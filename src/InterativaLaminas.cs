/*
 * Each blade fails the quiz after tempoParaFail seconds unless it is clicked first. Clicks share a
 * static counter that starts at 1, so the fourth clicked blade brings it to 5 and advances the
 * quiz.
 */
using UnityEngine;

public class InterativaLaminas : MonoBehaviour {

	// Use this for initialization
    private static int contador = 1;
    public float tempoParaFail;
    bool killOrDont = true;
	void Start () {
        Invoke("waitToDie",tempoParaFail);
	}

    void waitToDie()
    {
        if (killOrDont)
        {
            contador = 1;
            GameQuizManager.instance.GoFail();
        }
    }

    void OnMouseDown()
    {
        contador++;
        Debug.Log(contador);
        killOrDont = false;
        Destroy(gameObject);
        if (contador == 5)
        {
            contador = 1;
            GameQuizManager.instance.GoSuccess();
        }
    }
}
