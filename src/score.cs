using UnityEngine;

/// <summary>
/// Holds no behaviour; every method body is empty.
/// </summary>
[System.Serializable]
public class score : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }
}
