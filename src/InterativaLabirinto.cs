/*
 * A trigger tagged Obstaculo fails the quiz; any other trigger advances it.
 */
using UnityEngine;

public class InterativaLabirinto : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
        
    }

}
