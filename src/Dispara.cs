/*
 * Spawns a projetil every intervalo seconds and slides it from this object's position toward
 * (targetX, targetY), then destroys it when the path is complete.
 */
using UnityEngine;

public class Dispara : MonoBehaviour {

	// Use this for initialization
	public float intervalo;
    public GameObject projetil;
    public float targetX;
    public float targetY;
    public float velocidade;
    float time;
    float t = 0;
    GameObject go;
    bool disparando = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time >= intervalo)
        {
            time = 0;
            t = 0;
            go = Instantiate(projetil, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity) as GameObject;
            disparando = true;
        }
        
        if (disparando)
        {
            // t grows by velocidade per second, so with velocidade 2 the trip takes half a second;
            // once t passes 1 the projectile is destroyed.
            t += (Time.deltaTime*velocidade);
            go.transform.position = Vector3.Lerp(new Vector3(transform.position.x, transform.position.y, 0), new Vector3(targetX, targetY, 0), t);
            if (t > 1)
            {
                disparando = false;
                Destroy(go);
            }
        }
	}
}
