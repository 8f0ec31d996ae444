/*
 * Maze check through the other object's PolygonCollider2D: an Obstaculo tag or the name Animacao
 * fails, and any other contact advances the quiz.
 */
using UnityEngine;

public class InterativaLabirintoComAnimacao : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo" || col.GetComponent<PolygonCollider2D>().name == "Animacao") {
            GameQuizManager.instance.GoFail();

        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }

    }
}
