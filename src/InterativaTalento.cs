/*
 * Each passaFrame hides somenumero and adds to a static total that Start resets; the third call
 * advances the quiz, and zeraEvaiFail fails directly.
 */
using UnityEngine;

public class InterativaTalento : MonoBehaviour {

	// Use this for initialization
    private static int contador;
    public GameObject somenumero;
	void Start () {
        contador = 0;
	}

    public void passaFrame()
    {
        somenumero.SetActive(false);
        contador++;
        if (contador == 3)
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
    public void zeraEvaiFail()
    {
        GameQuizManager.instance.GoFail();
    }
}
