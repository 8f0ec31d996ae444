/*
 * Two seconds after start, shows or hides recomecarButton according to escondeOuMostra.
 */
using UnityEngine;

public class FailAfterSeconds : MonoBehaviour {

    public GameObject recomecarButton;
    public bool escondeOuMostra;

    // Use this for initialization
    void Start () {
        Invoke("coloca", 2);
	}


    void coloca()
    {

        recomecarButton.SetActive(escondeOuMostra);
    }
}
