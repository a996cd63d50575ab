/*
 * Keeps the camera within dist_lim of the ball on the ground plane and turns it toward target
 * every frame.
 */
using UnityEngine;

public partial class follow_camera : MonoBehaviour
{
    public Transform ball;
    public GameObject target;
    public float dist_lim = 8f;
    public float height = 2f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float px, py, pz, cx, cy, cz;
        
        px = ball.position.x; py = ball.position.y; pz = ball.position.z;
        cx = transform.position.x; cy = transform.position.y; cz = transform.position.z;

        float dist = Mathf.Sqrt((px - cx) * (px - cx) + (pz-cz) * (pz-cz));

        float delx = cx-px; float delz = cz-pz;

        // When the camera is farther away, it snaps to dist_lim along the same bearing at height
        // above the ball; a camera 10 units east with dist_lim 8 ends up 8 east and 2 up.
        if(dist > dist_lim)
        {
            transform.position = ball.position + new Vector3(dist_lim*delx/dist, height, dist_lim*delz/dist);
        }

        transform.LookAt(target.transform);
    }
}
