using UnityEngine;

public class compaign1Animation : MonoBehaviour {
    /// <summary>
    /// Sits on campaign 1's level panel and plays or stops the panel's animation.
    /// </summary>
    public void loadAnimation(){
        GetComponent<Animation>().Play();
    }

    public void stopanimation(){
        GetComponent<Animation>().Stop();
    }
}
