/*
 * Switches to the next scene by build index when nextscene1 is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class poolend: MonoBehaviour
{
   public void nextscene1()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1 );
    }


}
