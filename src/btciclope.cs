/*
 * Counts correct shots in a shared static counter. shoot reads the target's ciclopscript, and
 * while isright is true each of the first three hits fires its own animation trigger; the third
 * also triggers animacao1 and schedules success two seconds later. A miss cancels any pending
 * success, fails and resets the count.
 */
using UnityEngine;

public class btciclope : MonoBehaviour {

	// Use this for initialization
	private Animator meuAnimator;
    private Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;
    private static int contador = 0;

	void Start () {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        contador = 0;
	}
    public void shoot(GameObject alvo)
    {
        ciclopscript scriptDoAlvo = alvo.GetComponent<ciclopscript>();
        if (scriptDoAlvo.isright)
        {
            contador++;
            // Hits after the third still raise contador but match no branch.
            if (contador == 1)
            {
                meuAnimator.SetTrigger("dispara");
            }
            if (contador == 2)
            {
                meuAnimator.SetTrigger("dispara1");
            }
            if (contador == 3)
            {
                meuAnimator.SetTrigger("dispara2");
                meuAnimator1.SetTrigger("dispara3");

                Invoke("gosuccess", 2);
            }
        }
        else
        {
            CancelInvoke("gosuccess");
            GameQuizManager.instance.GoFail();
            contador = 0;
        }
        
    }
    void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
        contador = 0;
    }
}
