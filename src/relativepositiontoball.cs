/*
 * Places this object on a circle around the white ball. Horizontal input turns the angle, and
 * Vertical input sets the radius between 15 and 25. The object turns to face the ball, and while
 * the ball moves, the renderer is hidden and button1 is disabled.
 */
using System; using System.Collections.Generic; using UnityEngine;
using UnityEngine.UI;

    public class relativepositiontoball : MonoBehaviour {
    public Rigidbody whiteball;
    public Vector3 offset;
    public Renderer rend;
    public Button button1;
    private float tiltAngle = 1f;
    private float distance = 15f;
    public float angle;
    
    
    
    
    void Start()
    {
        distance = 15f;
        
        // Angle 0 puts the object distance units toward -z from the ball, and angle 90 puts it
        // distance units toward +x.
        offset.z = (whiteball.position.z) - distance*Mathf.Cos(angle*Mathf.Deg2Rad);
        offset.x = (whiteball.position.x) + distance*Mathf.Sin(angle*Mathf.Deg2Rad);
        offset.y = transform.position.y;
        transform.position = offset;
    }



    void Update () {

        float h = Input.GetAxis("Horizontal") * tiltAngle; 
        float forwardinput = Input.GetAxis("Vertical"); 
        
        // Positive Vertical input shrinks the radius, and the two clamps keep it within 15 to 25.
        distance -= forwardinput;
        if (distance > 25){distance = 25;}
        
        if(distance < 15){distance = 15;}

        angle += h;
        
        
        
        
        

        

        offset.z = (whiteball.position.z) - distance*Mathf.Cos(angle*Mathf.Deg2Rad);
        offset.x = (whiteball.position.x) + distance*Mathf.Sin(angle*Mathf.Deg2Rad);
        offset.y = transform.position.y;
        transform.position = offset;
        // Yaw -angle turns the forward direction (-sin angle, 0, cos angle), which points from the
        // object back toward the ball.
        transform.rotation = Quaternion.Euler(100, -angle, 0);

        // While the ball moves, the object stays hidden and button1 stays locked until the ball
        // comes to rest.
        if(whiteball.velocity != Vector3.zero){
            rend = GetComponent<Renderer>();
            rend.enabled = false;
            button1.interactable = false;}
        else{
            rend.enabled = true;
             button1.interactable = true;
            
            }


    }
}
