/*
 * Clicking this object's collider sends the quiz to the Fail scene.
 */
using UnityEngine;

public class PerdeOnClick : MonoBehaviour
{

    void OnMouseDown()
    {
        GameQuizManager.instance.GoFail();
    }
}
