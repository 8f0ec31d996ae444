/*
 * Fails the quiz when this ball touches an object whose polygon collider is named house.
 */
using UnityEngine;

public class ciclopeballcolider : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col){
    if (col.GetComponent<PolygonCollider2D>() != null && col.GetComponent<PolygonCollider2D>().name.Equals("house"))
        {
            GameQuizManager.instance.GoFail();
        }
        
    }
}
