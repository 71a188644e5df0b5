/*
 * Moves the white ball: each frame it sets the push strength from the ball's flat distance to the
 * stick, and it loads the next scene in build order once the ball falls below -2 or count reaches
 * zero. HittingForce applies the push along the stick's yaw.
 */
using System; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

    public class hittingforce : MonoBehaviour {
    public Transform pooolstick;
    
    public Rigidbody rb;
    private float distance;
    public float forwardforce = 5f;
    public int count = 10;
    
    public void HittingForce()
    {

        // With yaw y, cos(y+90) is -sin y and sin(y-90) is -cos y, so the force is forwardforce
        // along (-sin y, 0, -cos y).
        float move_force_x = forwardforce * Mathf.Cos((pooolstick.localEulerAngles.y + 90) * Mathf.Deg2Rad);
        float move_force_z = forwardforce * Mathf.Sin((pooolstick.localEulerAngles.y - 90) * Mathf.Deg2Rad);
        
        rb.AddForce(move_force_x,0,move_force_z); 
    }

    void Update() {


       float x = Mathf.Pow(transform.position.x - pooolstick.position.x,2);
        float z = Mathf.Pow(transform.position.z - pooolstick.position.z,2);

        distance = Mathf.Sqrt(x+z);
        // For example, distance 15 gives ((3-3)*9+2)*1000 = 2000, and distance 25 gives
        // ((5-3)*9+2)*1000 = 20000.
        forwardforce = (((distance/5)-3)*9 + 2)*1000;

        if (transform.position.y < -2){
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);}

        if (count == 0){
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);}


         }

    public void oneminuscount(){count--;}

    


    
}
