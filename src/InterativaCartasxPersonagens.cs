/*
 * Counts correct card-to-character drops in a shared static tally; four matches advance the quiz,
 * and any wrong collider fails it.
 */
using UnityEngine;

public class InterativaCartasxPersonagens : MonoBehaviour {

    private static int contadorDeAcertos = 0;
    public GameObject greencheck;
    public string itselfname;
    bool jausouesse;
	// Use this for initialization
	void Start () {
        contadorDeAcertos = 0;
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().name == itselfname)
        {
            // jausouesse stops one card from counting twice, but the check for 4 below still runs
            // on every repeated match.
            if (!jausouesse)
            {
                contadorDeAcertos++;
                greencheck.SetActive(true);
                jausouesse = true;
            }
            if (contadorDeAcertos == 4)
            {
                GameQuizManager.instance.GoSuccess();
            }
        }
        else
        {
            GameQuizManager.instance.GoFail();
        }
    }
}
