/*
 * Sets isright from the last box-collider contact, false when it is tagged miss and true when it
 * is named right; btciclope reads it when shooting. Contacts without a BoxCollider2D are ignored.
 */
using UnityEngine;

public class ciclopscript : MonoBehaviour {

    public bool isright;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>() == null)
        {
            return;
        }
        if (col.GetComponent<BoxCollider2D>().tag == "miss")
        {
            isright = false;
        }
        else if (col.GetComponent<BoxCollider2D>().name == "right")
        {
            isright = true;
            
        }      
    }
}
