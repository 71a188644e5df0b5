/*
 * Quits the running application when exitthegame is called.
 */
using UnityEngine;
using UnityEngine.UI;

    public class exitgame : MonoBehaviour {

    public void exitthegame()
    {
        Application.Quit();
    }

    
}
