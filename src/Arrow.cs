using UnityEngine;

/// <summary>
/// Turns this object to face target each frame, but only while targetobj is active.
/// </summary>
public class Arrow : MonoBehaviour
{
    public GameObject targetobj;
    public Transform target;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // When targetobj is inactive the arrow keeps its last rotation.
        if (targetobj.activeInHierarchy)
        {
            transform.LookAt(target);
        }
    }
}
