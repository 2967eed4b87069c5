/*
 * Positions this platform at startup near the bottom centre of the main camera's view, three units
 * in front, with a fixed 6 by 0.8 scale.
 */
using UnityEngine;

[System.Serializable]
public class platformPos : MonoBehaviour
{
    public virtual void Start()
    {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.5f, .05f, 3));
        transform.localScale = new Vector3(6, .8f, 0);
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {
        
    }
}
