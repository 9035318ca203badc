/*
 * On each 2D collision, parses this object's name into globelvar.spinnum and logs it.
 */
using UnityEngine;
public class spinner : MonoBehaviour
{
    void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}
    private void OnCollisionEnter2D(Collision2D col)
    {
        globelvar.spinnum = int.Parse(gameObject.name);
       
        Debug.Log("In COLLISION spinnum  :   " + globelvar.spinnum);
    }
}
