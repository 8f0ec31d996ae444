using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The first three calls each fail the quiz; the fourth shows tutorial instead and resets the
/// shared static count, so the cycle starts again.
/// </summary>
public class PegadinhaComTutorial : MonoBehaviour {

    private static int contadorDeErros = 0;
    public GameObject tutorial;

    public void GoFaileTutorial()
    {
        contadorDeErros++;

        
        if (contadorDeErros < 4)
        {
            GameQuizManager.instance.GoFail();
        }
        else if(contadorDeErros == 4){
            
            mostraTutorial(tutorial);
        }
        

    }

    void mostraTutorial(GameObject tutor)
    {
        contadorDeErros = 0;
        tutor.SetActive(true);
    }
}
