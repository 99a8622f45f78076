using UnityEngine;

public class Compaign1Controller : MonoBehaviour {
    /// <summary>
    /// The campaign whose level panel is shown. Campaign 1 is shown first, and TextureController
    /// sets it back to 1 when Play is pressed after Settings.
    /// </summary>
    public static int compaingSelected = 1;
}
