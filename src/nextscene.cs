/*
 * Loads the scene after the active one in build index order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class nextscene: MonoBehaviour
{
   public void nextscene1()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1 );
    }


}
