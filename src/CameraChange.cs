/*
 * Sets the attached camera's orthographic size at startup from the screen width and logs the width
 * in 32-pixel units and the screen height.
 */
using UnityEngine;

[System.Serializable]
public class CameraChange : MonoBehaviour
{
    public Camera cam;
    public float orthSize;

    public virtual void Start()
    {
        int widthUnits = Screen.width / 32;
        Debug.LogError(widthUnits);
        Debug.LogError(Screen.height);
        // Uses integer division, so a 640-pixel-wide screen gives 20 units and a size of 96.
        camera.orthographicSize = 76 + widthUnits;
    }


    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }


}
