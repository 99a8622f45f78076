/*
 * Swaps this object's GUITexture between normal and hover textures as the pointer enters and
 * leaves, and on a press plays an optional click sound and switches between the first campaign's
 * levels and the settings view. The static texturestate is set to 1 by the PlayBtn path and to 2
 * by the Settings path. Settings stops the animation of whichever campaign
 * Compaign1Controller.compaingSelected names. PlayButton and OnMouseDown run identical steps.
 */
using UnityEngine;

using UnityEngine.UI;


public class TextureController : MonoBehaviour {
    /// <summary>
    /// This script changes the texture of object on MouseOver. 
    /// </summary>
    public Texture2D normalTex;
    public Texture2D hoverTex;
    public GameObject Levelloadobject;
    public GameObject Settingobject;
    public GameObject compaign1Levels;
    public GameObject compaign2Levels;
    public GameObject compaign3Levels;

    public AudioClip btnClick;

    /// <summary>
    /// Static, so every TextureController instance shares this one value.
    /// </summary>
    public static int texturestate = 1;

    // Use this for initialization
    void Start () {
        // Static fields keep their value across scene loads, so each Start puts the state back to
        // 1.
        texturestate = 1;
    }

    void OnMouseEnter(){
        GetComponent<GUITexture>().texture = hoverTex;
    }

    void OnMouseExit(){
        GetComponent<GUITexture>().texture = normalTex;
    }

    public void PlayButton(){
     
        // GetInt returns 0 for a missing key, so the sound plays only when soundfx was saved as 1.
        if (PlayerPrefs.GetInt("soundfx") == 1){
            GetComponent<AudioSource>().PlayOneShot(btnClick, 0.3f);
        }
        
        // A second Play press does nothing until Settings has set the state to 2; it then always
        // selects campaign 1.
        if (GetComponent<GUITexture>().name == "PlayBtn" && texturestate != 1){
            texturestate = 1;
            Compaign1Controller.compaingSelected = 1;
            compaign1Levels.GetComponent<compaign1Animation>().loadAnimation();
        }

        if (GetComponent<GUITexture>().name == "Settings"){
            texturestate = 2;
            // Any compaingSelected value other than 1, 2 or 3 stops no animation.
            if (Compaign1Controller.compaingSelected == 1){
                compaign1Levels.GetComponent<compaign1Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 2){
                compaign2Levels.GetComponent<compaign2Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 3){
                compaign3Levels.GetComponent<compaign3Animation>().stopanimation();
            }
        }
    }

    void OnMouseDown(){
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
          GetComponent<AudioSource>().PlayOneShot(btnClick,0.3f);
        }
        
        if (GetComponent<GUITexture>().name == "PlayBtn" && texturestate != 1)
        {
            texturestate = 1;
            Compaign1Controller.compaingSelected = 1;
            compaign1Levels.GetComponent<compaign1Animation>().loadAnimation();
        }

        if(GetComponent<GUITexture>().name == "Settings")
        {
            texturestate = 2;
            if(Compaign1Controller.compaingSelected == 1)
            {
                compaign1Levels.GetComponent<compaign1Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 2)
            {
                compaign2Levels.GetComponent<compaign2Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 3)
            {
                compaign3Levels.GetComponent<compaign3Animation>().stopanimation();
            }
        }
    }
}
