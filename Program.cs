// Plays the engine's part: the scene, the keys from standard input, the physics step.
using UnityEngine;

// Builds a ball and a following camera, then runs one frame per line of standard input, whose
// space-separated key names are the keys held that frame: collision messages mark the ball
// reaching or leaving height zero, both objects update, and gravity moves the ball before a status
// line is printed.
GameObject ball = new GameObject();
Rigidbody rb = ball.AddComponent<Rigidbody>();
GameObject cam = new GameObject();
cam.transform.position = new Vector3(0f, 2f, -8f);
follow_camera follow = cam.AddComponent<follow_camera>();
ball.AddComponent<Move_ball>().cam = cam.transform;
follow.ball = ball.transform;
follow.target = ball;
ball.SendMessage("Start");
cam.SendMessage("Start");

bool grounded = false;
string line;
while ((line = Console.ReadLine()) != null)
{
    HashSet<KeyCode> held = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToHashSet();
    // Keys held on this line but not on the previous one count as pressed this frame.
    Input.down = held.Except(Input.held).ToHashSet();
    Input.held = held;
    if (grounded != (ball.transform.position.y == 0f))
    {
        grounded = !grounded;
        ball.SendMessage(grounded ? "OnCollisionEnter" : "OnCollisionExit");
    }
    ball.SendMessage("Update");
    cam.SendMessage("Update");

    rb.velocity.y -= 9.81f * Time.fixedDeltaTime;
    Vector3 position = ball.transform.position + Time.fixedDeltaTime * rb.velocity;
    if (position.y <= 0f)
    {
        position.y = 0f;
        rb.velocity.y = 0f;
    }
    ball.transform.position = position;
    Console.WriteLine($"ball {ball.transform.position} camera {cam.transform.position} looking {cam.transform.forward}");
}
