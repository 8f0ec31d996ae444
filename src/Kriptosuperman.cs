using UnityEngine;

public class Kriptosuperman : MonoBehaviour {

	// Use this for initialization
    private static int contagem = 0;
	void Start () {
        contagem = 0;
        // Fails at 6 s. The first confereOrdem schedules success 3 s later, so it must come
        // before 3 s to win; whichever result comes first cancels the other.
        Invoke("tempoderrota", 6);
        Invoke("morreu", 5.5f);
	}
	
    public void confereOrdem(int ordem){
		
		contagem++;
        if (contagem == 1)
        {
            Invoke("tempovitoria",3);
		}
	}
    void tempovitoria()
    {
        CancelInvoke();
        GameQuizManager.instance.GoSuccess();
    }

    void tempoderrota()
    {
        CancelInvoke();
        GameQuizManager.instance.GoFail();
    }
	
}
