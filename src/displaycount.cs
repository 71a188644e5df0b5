/*
 * Shows the white ball's hittingforce count in a UI text, starting at 10 and refreshing it every
 * frame.
 */
using System; using System.Collections.Generic; using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

    public class displaycount : MonoBehaviour {
    private hittingforce hitforce;
    public Text mytext;
    public GameObject whiteball;
    
    void Start()
    {
        mytext.text = 10.ToString();
    }

    void Update()
    {
        displaytext();

    }

    void displaytext()
    {
        // The component is fetched again each frame, so the text follows count as it is
        // decremented.
        hitforce = whiteball.GetComponent<hittingforce>();
        mytext.text = hitforce.count.ToString();

    }

}
