using UnityEngine;

public class moveToPlayer : MonoBehaviour {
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

        // Moves at most step per frame and stops on the target; time scale 0 halts it.
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }
}
