using UnityEngine;

public class Kriptosuperman : MonoBehaviour {

	// Use this for initialization
    private static int contagem = 0;
	void Start () {
        // Fails at 6 s unless the scene has changed first. The first confereOrdem schedules
        // success 3 s later, so it must come before about 3 s to win.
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
        GameQuizManager.instance.GoSuccess();
    }

    void tempoderrota()
    {
        GameQuizManager.instance.GoFail();
    }
	
}
