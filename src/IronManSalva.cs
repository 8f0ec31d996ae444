using UnityEngine;

/// <summary>
/// Fails if an object tagged naves is hit or if 24 seconds pass first. Touching the object named
/// energia sets ganhou and advances the quiz, which keeps the timeout from failing.
/// </summary>
public class IronManSalva : MonoBehaviour {

	// Use this for initialization
    bool ganhou = false;
	void Start () {
        Invoke("tempoderrota", 24);
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "naves")
        {
            GameQuizManager.instance.GoFail();
        }
        else if (col.GetComponent<PolygonCollider2D>().name == "energia")
        {
            ganhou = true;
            GameQuizManager.instance.GoSuccess();
        }
        
    }

    void tempoderrota()
    {
        if(!ganhou)
            GameQuizManager.instance.GoFail();
    }
	
}
