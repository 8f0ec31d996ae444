/*
 * confereOrdem expects ordem 1 to 4 in sequence and destroys each clicked object; the fifth call
 * succeeds whatever its ordem, and a wrong order resets the shared count and fails.
 */
using UnityEngine;

public class InterativaCliqueEmOrdem : MonoBehaviour {

    private static int contagem = 0;

	public void confereOrdem(int ordem){
		
		contagem++;
        if (contagem == ordem && contagem < 5)
        {
			//Destroi objeto
			Destroy(gameObject);
			
		}
        else if (contagem == 5)
        {
            contagem = 0;
            GameQuizManager.instance.GoSuccess();
        }
		else{
			// zera contagem
			contagem = 0;
            GameQuizManager.instance.GoFail();
		}
	}


}
