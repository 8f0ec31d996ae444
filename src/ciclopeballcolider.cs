using UnityEngine;

public class ciclopeballcolider : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col){
    // Throws if the other collider has no PolygonCollider2D.
    if (col.GetComponent<PolygonCollider2D>().name.Equals("house"))
        {
            GameQuizManager.instance.GoFail();
        }
        
    }
}
