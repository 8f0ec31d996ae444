using UnityEngine;

public class Posiciona : MonoBehaviour {

    public float x;
    public float y;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Snaps to fixed world coordinates with z 0.
        transform.position = new Vector3(x, y, 0);
    }
}
