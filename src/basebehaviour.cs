/*
 * Wraps the quiz manager's GoFail and GoSuccess as instance methods on this component.
 */
using UnityEngine;

public class basebehaviour : MonoBehaviour
{

    public void GoFail()
    {
        GameQuizManager.instance.GoFail();
    }

    public void GoSuccess()
    {
        GameQuizManager.instance.GoSuccess();
    }
}
