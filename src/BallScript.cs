/*
 * Drives a thrown ball: it plays a sound when spawned, is pushed forward and slightly upward by a
 * constant force every physics step, and destroys itself once t passes 3 seconds.
 */
using UnityEngine;

public class BallScript : MonoBehaviour
{
    public float t = 0.0f;
    public AudioClip ballVoice;
    public AudioClip hurtCXK;
    Rigidbody ballRB;
    void Start()
    {
        AudioSource.PlayClipAtPoint(ballVoice, this.transform.position);
        ballRB = GetComponent<Rigidbody>();
    }
    void FixedUpdate()
    {
        ballRB.AddForce(this.transform.forward * 50 + this.transform.up * 10);
        if (t < 3)
        {
            t = t + Time.deltaTime;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    public void  Shot()
    {
        Transform shotPosition = GameObject.Find("ShotPosition").GetComponent<Transform>();
        // The copy is parented to the object named ShotPosition.
        Instantiate(this.transform, shotPosition);
    }
}
