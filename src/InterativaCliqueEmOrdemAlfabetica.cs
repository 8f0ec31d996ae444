using UnityEngine;
using Lean.Localization;

/// <summary>
/// Ordered clicking where each object's expected position is ordemP under Portugues or ordemE under
/// English. Matches at positions 1 to 6 destroy the object, the seventh call succeeds, and any
/// other call resets the shared count and fails.
/// </summary>
public class InterativaCliqueEmOrdemAlfabetica : MonoBehaviour {

	private static int contagem = 0;
	public int ordemP;
    public int ordemE;

	public void confereOrdem(){
		
		contagem++;
        if ((LeanLocalization.CurrentLanguage == "Portugues" && contagem == ordemP && contagem < 7) || (LeanLocalization.CurrentLanguage == "English" && contagem == ordemE && contagem < 7))
        {
			//Destroi objeto
			Destroy(gameObject);
			
		}
        else if (contagem == 7)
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
