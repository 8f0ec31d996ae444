/*
 * Buttons must be pressed in order 1 to 5. Each of the first four lowers retangulo by 81 local
 * units in its parent; after button 1, novoY goes from 154 to 73. Button 5 last advances the quiz,
 * and any other press fails.
 */
using UnityEngine;

public class InterativaRelacione : MonoBehaviour {

	private int contadorDeRelacione = 1;
    public GameObject retangulo;
	int novoY = 154;

    public void ReceiveName(int buttonOrder)
    {
        if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 5)
        {
            novoY -= 81;
            contadorDeRelacione++;

            retangulo.transform.position = retangulo.transform.parent.TransformPoint(-81, novoY, 0);

        }
        else if (buttonOrder == 5 && contadorDeRelacione == 5)
        {
            GameQuizManager.instance.GoSuccess();
            novoY = 0;
        }
        else
        {
            GameQuizManager.instance.GoFail();
            novoY = 0;
        }
    }
}
