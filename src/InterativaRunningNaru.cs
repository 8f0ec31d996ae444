/*
 * Contact through the other object's PolygonCollider2D: an Obstaculo tag fails, and reaching Saske
 * succeeds only if shield is active at that moment.
 */
using UnityEngine;

public class InterativaRunningNaru : MonoBehaviour {

    public GameObject shield;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else if (col.GetComponent<PolygonCollider2D>().name == "Saske")
        {
            if (shield.activeSelf)
            {
                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }

    }
}
