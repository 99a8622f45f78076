using UnityEngine;

public class compaign3Animation : MonoBehaviour {
    /// <summary>
    /// Sits on campaign 3's level panel and stops the panel's animation.
    /// </summary>
    public void stopanimation(){
        GetComponent<Animation>().Stop();
    }
}
