/*
 * Ordered matching over four buttons: buttons 1 to 3 each lower retangulo by 81 local units from
 * novoY 73, so button 1 places it at -8. Button 4 last advances the quiz, and any other press
 * fails.
 */
using UnityEngine;

public class InterativaRelacionediferente : MonoBehaviour {

	private int contadorDeRelacione = 1;
    public GameObject retangulo;
	int novoY = 73;

    public void ReceiveName(int buttonOrder)
    {
        if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 4)
        {
            novoY -= 81;
            contadorDeRelacione++;

            retangulo.transform.position = retangulo.transform.parent.TransformPoint(-81, novoY, 0);

        }
        else if (buttonOrder == 4 && contadorDeRelacione == 4)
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
