/*
 * Places this trigger at startup just above the bottom of the main camera's view, centred and
 * three units in front, with a fixed 6 by 0.4 scale.
 */
using UnityEngine;

[System.Serializable]
public class heavenTriggerPos : MonoBehaviour
{

    public virtual void Start()
    {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.5f, .07f, 3));
        transform.localScale = new Vector3(6, .4f, 0);
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {
        
    }
}
