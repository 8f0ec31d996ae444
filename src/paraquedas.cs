using UnityEngine;

public class paraquedas : MonoBehaviour {

	// Use this for initialization
	private Animator meuAnimator;
    private Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;
	void Start () {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        // Fails after 8 seconds unless a click comes first; the click cancels this Invoke.
        Invoke("gofail", 8);
	}

    public void OnMouseDown()
    {
        Debug.Log("kk");
        meuAnimator.SetTrigger("salvou");
        meuAnimator1.SetTrigger("parado");
        CancelInvoke("gofail");
        // Each click schedules another success, so clicks within 2 seconds can call GoSuccess
        // twice.
        Invoke("gosuccess", 2);
        
    }
    void gosuccess()
    {
        GameQuizManager.instance.GoSuccess();
        Destroy(gameObject);

    }
    void gofail()
    {
        GameQuizManager.instance.GoFail();
        Destroy(gameObject);
        

    }
}
