using UnityEngine;

public class compaign2Animation : MonoBehaviour {
    /// <summary>
    /// Sits on campaign 2's level panel and stops the panel's animation.
    /// </summary>
    public void stopanimation(){
        GetComponent<Animation>().Stop();
    }
}
