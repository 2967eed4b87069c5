/*
 * Moves this spawn point at startup to the horizontal centre, 85 percent up the main camera's
 * view, three units in front.
 */
using UnityEngine;

[System.Serializable]
public class spawnLocation : MonoBehaviour
{

    public virtual void Start()
    {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.5f, .85f, 3));
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }

}
