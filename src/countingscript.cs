/*
 * Removes this object once it drops below a height of -3, first lowering the count kept on the
 * white ball's hittingforce component by one.
 */
using System; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

    public class countingscript : MonoBehaviour {
    private hittingforce hitforce;
    public GameObject whiteball;
    
    

    void countactivate()
    {
        hitforce = whiteball.GetComponent<hittingforce>();
           hitforce.oneminuscount();
        
    }


    public void Update()
    {
             // Destroy ends further Updates for this object, so each falling object lowers the
             // count only once.
             if (transform.position.y < -3)
        {   
                countactivate();
              Destroy(gameObject);
            
        }

    }








    
}
