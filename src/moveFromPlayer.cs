using UnityEngine;

public class moveFromPlayer : MonoBehaviour {
    public Transform target;
    public float speed = 10.0f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        float step = speed * Time.deltaTime;

        // MoveTowards never overshoots; at speed 10 and 0.02 s per frame, step is 0.2.
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }
}
