/*
 * Swaps frames by hiding frameAnterior and showing the one passed in.
 */
using UnityEngine;

public class SimplePassFrame : MonoBehaviour {

    public GameObject frameAnterior;
    public void passaFrame(GameObject proximoFrame)
    {
        frameAnterior.SetActive(false);
        proximoFrame.SetActive(true);
    }
}
