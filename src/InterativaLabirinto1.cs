/*
 * Maze check on the tag of the other object's BoxCollider2D: Obstaculo fails, anything else
 * advances the quiz.
 */
using UnityEngine;

public class InterativaLabirinto1 : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }

    }

}
