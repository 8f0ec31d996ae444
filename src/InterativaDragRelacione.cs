/*
 * A trigger whose box collider is named itselfname counts once per object toward a shared static
 * tally; five matches advance the quiz, and any other collider fails it.
 */
using UnityEngine;

public class InterativaDragRelacione : MonoBehaviour {

    private static int contadorDeAcertos = 0;
    public GameObject greencheck;
    public string itselfname;
    bool jausouesse;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().name == itselfname)
        {
            if (!jausouesse)
            {
                contadorDeAcertos++;
                greencheck.SetActive(true);
                
                jausouesse = true;
            }

            if (contadorDeAcertos == 5)
            {
                GameQuizManager.instance.GoSuccess();
                // The tally is static, so it is reset after both success and failure to keep it
                // from carrying into the next attempt.
                contadorDeAcertos = 0;
            }
                     
        }
        else
        {
            GameQuizManager.instance.GoFail();
            contadorDeAcertos = 0;
        }
    }
}
