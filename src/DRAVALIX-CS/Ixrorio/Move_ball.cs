/*
 * Pushes a rigidbody ball in directions taken from the camera's ground position, so the up arrow
 * drives it away from the camera. Collision callbacks switch between grounded and airborne push
 * strengths, which Update reads each frame.
 */
using UnityEngine;

public partial class Move_ball : MonoBehaviour
{
    public Transform cam;
    Rigidbody rb;
    float forces_, up_forces_;
    /// <summary>
    /// Counts the colliders currently touching, so the airborne values apply only once it falls
    /// back to zero.
    /// </summary>
    int contacts_;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();

        forces_ = 500f;
        up_forces_ = 2000f;
    }

    void OnCollisionEnter()
    {
        contacts_++;
        forces_ = 500f;
        up_forces_ = 2000f;
    }

    void OnCollisionExit()
    {
        // With two contacts, leaving one gives 1, so the grounded values stay.
        if(--contacts_ > 0)
        {
            return;
        }
        forces_ = 30f;
        up_forces_ = 0f;
    }

    void Update()
    {
        float px, pz, cx, cz;
        // Update runs per frame, so the push is scaled by deltaTime/fixedDeltaTime; with
        // fixedDeltaTime 0.02 and a 0.01 s frame, 500 becomes 250.
        float force = forces_ * Time.deltaTime / Time.fixedDeltaTime;

        px = transform.position.x;
        pz = transform.position.z;
        cx = cam.position.x;
        cz = cam.position.z;

        float dist = Mathf.Sqrt((px - cx) * (px - cx) + (pz - cz) * (pz - cz));

        float costheta = (px - cx)/dist;
        float sintheta = (pz - cz)/dist;

        // Unit vectors on the ground plane: forward points from the camera to the ball, and right
        // is forward turned a quarter turn clockwise seen from above.
        Vector3 forward_vector = new Vector3(costheta, 0f, sintheta);
        Vector3 backward_vector = new Vector3(-costheta, 0f, -sintheta);
        Vector3 right_vector = new Vector3(sintheta, 0f, -costheta);
        Vector3 left_vector = new Vector3(-sintheta, 0f, costheta);

        if(Input.GetKeyDown(KeyCode.Space))
        {
            // This fires only on the frame the key goes down; while airborne up_forces_ is 0, so
            // there is no jump.
            rb.AddForce(up_forces_*Vector3.up);
        }

        // Diagonals divide by the square root of two to keep unit length, and they return so the
        // single-key pushes below are not added as well.
        if(Input.GetKey(KeyCode.UpArrow) & Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddForce(force*(forward_vector + right_vector)/Mathf.Sqrt(2f));
            return;
        }

        if(Input.GetKey(KeyCode.UpArrow) & Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddForce(force*(forward_vector + left_vector)/Mathf.Sqrt(2f));
            return;
        }


        if(Input.GetKey(KeyCode.DownArrow) & Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddForce(force*(backward_vector + left_vector)/Mathf.Sqrt(2f));
            return;
        }

        if(Input.GetKey(KeyCode.DownArrow) & Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddForce(force*(backward_vector + right_vector)/Mathf.Sqrt(2f));
            return;
        }

        if(Input.GetKey(KeyCode.UpArrow))
        {
            rb.AddForce(force * forward_vector);
        }

        if(Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(force * backward_vector);
        }

        if(Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddForce(force * right_vector);
        }

        if(Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddForce(force * left_vector);
        }
    }
}
