using UnityEngine;

public class MarbleCamera : MonoBehaviour
{
    private Transform target;
    private GameObject protagonista;
    public float relativeHeigth = 10.0f;
    public float zDistance = 5.0f;
    public float dampSpeed = 2.0f;
    
    // Start is called before the first frame update
    void Start()
    {           
        // An object named Protagonista must exist at start. The follow target is fixed after that.
        protagonista = GameObject.Find("Protagonista");
        target = protagonista.transform;

    }
    
    // Update is called once per frame
    void Update()
    {
        // Eases toward a point above and behind the target. A larger dampSpeed follows more
        // tightly.
        Vector3 followOffset = target.position + new Vector3(0, relativeHeigth, -zDistance);
        transform.position = Vector3.Lerp(transform.position, followOffset, 
            Time.deltaTime * dampSpeed);

    }
}
