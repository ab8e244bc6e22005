/*
 * Rolls the marble with forces from the Horizontal and Vertical input axes and reports
 * Pickup-tagged triggers to MarbleGameManager.SP, destroying them.
 */
using UnityEngine;

public class MarbleControl : MonoBehaviour


{
    public float movementSpeed = 6.0f;


    // Update is called once per frame
    void Update()

    {
        // -Vector3.left is Vector3.right, so a positive Horizontal input pushes toward +X.
        Vector3 move = Input.GetAxis("Horizontal") * -Vector3.left * movementSpeed + 
        Input.GetAxis("Vertical") * Vector3.forward * movementSpeed;
        rigidbody.AddForce(move, ForceMode.Force);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Pickup")
        {
            MarbleGameManager.SP.FoundGem();
            Destroy(other.gameObject);
        }
    }
}
