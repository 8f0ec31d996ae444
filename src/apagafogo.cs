using UnityEngine;

public class apagafogo : MonoBehaviour {

	// Use this for initialization
	private Animator meuAnimator;
    private Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;
    /// <summary>
    /// Static, so it is shared; reset at start and by the success or fail handlers.
    /// </summary>
    private static int contador = 0;
	void Start () {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        contador = 0;
        // Without 30 clicks in 25 seconds, gofail runs. The 30th click cancels it.
        Invoke("gofail", 25);
	}

    public void OnMouseDown()
    {
        contador++;
        Debug.Log("kk");
        meuAnimator.SetTrigger("apaga");
        // Milestones at 10, 20 and 30 clicks play successive stages; the 30th schedules success
        // after 1 second.
        if (contador == 10)
        {
            meuAnimator1.SetTrigger("dispara");
        }
        if (contador == 20)
        {
            meuAnimator1.SetTrigger("dispara1");
        }
        if (contador == 30)
        {
            meuAnimator1.SetTrigger("dispara2");
            CancelInvoke("gofail");
            Invoke("gosuccess", 1);
        }
    }
    void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
        contador = 0;
        Destroy(gameObject);
        
    }
    void gofail()
    {
        GameQuizManager.instance.GoFail();
        contador = 0;

    }
}
