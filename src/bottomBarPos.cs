/*
 * Places this bar at startup at the bottom centre of the main camera's view, three units in front,
 * and stretches it to the screen's pixel width.
 */
using UnityEngine;

[System.Serializable]
public class bottomBarPos : MonoBehaviour
{
    public virtual void Start()
    {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.5f, 0, 3));
        transform.localScale = new Vector3(Screen.width, .3f, 0);
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }

        
}
