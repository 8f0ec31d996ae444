/*
 * Moves this object under the pointer, 10 units from the main camera.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour {

    public void OnDrag()
    {
        
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
    }

}
