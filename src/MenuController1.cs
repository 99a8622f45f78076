/*
 * Runs a main menu that stores map and gun unlock flags in PlayerPrefs and shows one map and one
 * gun at a time. Start writes 0 for any missing flag, restores the saved map, and then sets the
 * lock, watch and select buttons for the current map and gun. Browsing moves mapIndex through Maps
 * and gunIndex through waponsList. After each move, UnlockMaps or ReleaseGuns reads the flag for
 * the new index, so the flags are the state that browsing, rewarded unlocks and level display all
 * share. Rewarded unlocks write 1 to the current index's flag and refresh the buttons. Other
 * handlers switch panels, play a click sound, open store pages or quit.
 */
using NewAdmob;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityAdsPlug;

public class MenuController1 : MonoBehaviour
{

    /// <summary>
    /// Indexed by gunIndex. NextFunction and BackFunction switch neighbouring entries off and on
    /// and can reach index 18, so the array needs at least 19 entries.
    /// </summary>
    public GameObject[] waponsList;
    /// <summary>
    /// Indexed by mapIndex, which nextMap and BackMap keep between 0 and 7, so eight entries are
    /// needed. Start turns on the entry for the saved map.
    /// </summary>
    public GameObject[] Maps;
    /// <summary>
    /// HideLevel loops over a fixed eight entries, and ShowGamePlay turns on one entry by map
    /// index, so this array needs at least eight elements.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Parent panel for Levels. HideLevel turns it off; ShowGamePlay turns it on.
    /// </summary>
    public GameObject levelGui;
    /// <summary>
    /// Zero-based map number. Map n uses the key level(n+1)Unlock; for example, mapIndex 2 reads
    /// level3Unlock. Map 0 has no key and is treated as open. The value is saved under currentMap.
    /// </summary>
    public int mapIndex;
    /// <summary>
    /// Zero-based gun number, taken from the inspector value at start because Start does not
    /// restore it. Gun k uses the key gun(k+1)Unlock, and SelectedGun saves k+1 under selectedGun.
    /// </summary>
    public int gunIndex;
    public AudioClip btnClick;
    /// <summary>
    /// Both of the first two entries are shown and hidden together by showWeapons and hideWeapons,
    /// so at least two are required.
    /// </summary>
    public GameObject[] gunpannelGui;
    public GameObject mainGui;
    public GameObject Settingobject;
    public GameObject mapGui;
    /// <summary>
    /// Hidden by nextMap on reaching map 7 and shown again by BackMap.
    /// </summary>
    public GameObject nextButton;
    /// <summary>
    /// Hidden by BackMap on reaching map 0 and shown again by nextMap.
    /// </summary>
    public GameObject prevButton;

    // Unlock with rewarded video
    public GameObject watchButton;
    /// <summary>
    /// Together with watchButton and selectButton, forms the map-side trio that UnlockMaps sets as
    /// a group: lock and watch for a locked map, select for an open one.
    /// </summary>
    public GameObject lockButton;
    public GameObject selectButton;

    /// <summary>
    /// Gun-side trio of watch, lock and select objects. ReleaseGuns sets all three together from
    /// the current gun's flag.
    /// </summary>
    public GameObject watchVidGun;
    public GameObject lockGUn;
    public GameObject selectGun;
    public GameObject LeftPannel;
    /// <summary>
    /// Hidden on start and shown by ExitMenu.
    /// </summary>
    public GameObject EndMenu;

    /// <summary>
    /// The order matters: flags are seeded before any method reads them, and mapIndex is restored
    /// before the map and level objects are toggled.
    /// </summary>
    private void Start()
    {
        EndMenu.SetActive(false);

        // Each HasKey check writes 0 only when the key is missing. An earlier unlock stored as 1
        // therefore survives restarts instead of being reset here.
        if (PlayerPrefs.HasKey("level2Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level2Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level3Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level3Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level4Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level4Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level5Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level5Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level6Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level6Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level7Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level7Unlock", 0);
        }
        if (PlayerPrefs.HasKey("level8Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("level8Unlock", 0);
        }
        // Seeds gun1Unlock through gun18Unlock. Keys for higher gun numbers are not written here;
        // PlayerPrefs.GetInt returns 0 for a missing key, so those guns read as locked until
        // ReleaseGunonADD sets them.
        if (PlayerPrefs.HasKey("gun1Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun1Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun2Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun2Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun3Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun3Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun4Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun4Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun5Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun5Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun6Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun6Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun7Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun7Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun8Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun8Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun9Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun9Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun10Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun10Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun11Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun11Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun12Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun12Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun13Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun13Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun14Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun14Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun15Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun15Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun16Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun16Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun17Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun17Unlock", 0);
        }
        if (PlayerPrefs.HasKey("gun18Unlock"))
        {
        }
        else
        {
            PlayerPrefs.SetInt("gun18Unlock", 0);
        }

        // On first launch the saved map is 0. Later launches restore whatever SelectedMap last
        // stored.
        if (PlayerPrefs.HasKey("currentMap"))
        {
            mapIndex = PlayerPrefs.GetInt("currentMap");
        }
        else
        {
            PlayerPrefs.SetInt("currentMap", 0);
            mapIndex = PlayerPrefs.GetInt("currentMap");
        }
		
			// HideLevel clears all level entries first. Then the saved map's object is shown,
			// SelectedMap rewrites the same index and returns to the main panel, and finally both
			// button trios are set from the flags.
			HideLevel();
			Maps[mapIndex].SetActive(true);
			SelectedMap();
			UnlockMaps();
			ReleaseGuns();
		
		 // Time.timeScale carries over between scene loads, so the menu resets it to normal speed.
		 Time.timeScale = 1;
		
		
    }
	

    /// <summary>
    /// Closes the level panel and brings back the left panel that ShowGamePlay hid.
    /// </summary>
    private void LevelSelectionBackBtn()
    {

        levelGui.SetActive(false);
        LeftPannel.SetActive(true);
    }

    /// <summary>
    /// Sets the gun trio from the current gun's flag. A value of 0 shows watch and lock and hides
    /// select; any other value does the reverse. For example, gunIndex 4 reads gun5Unlock. Index
    /// 19, and any index without a case, leaves the trio unchanged.
    /// </summary>
    private void ReleaseGuns()
    {
        switch (gunIndex)
        {
            case 0:
                if (PlayerPrefs.GetInt("gun1Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 1:
                if (PlayerPrefs.GetInt("gun2Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("gun3Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("gun4Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("gun5Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("gun6Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("gun7Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("gun8Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("gun9Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 9:
                if (PlayerPrefs.GetInt("gun10Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 10:
                if (PlayerPrefs.GetInt("gun11Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 11:
                if (PlayerPrefs.GetInt("gun12Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 12:
                if (PlayerPrefs.GetInt("gun13Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 13:
                if (PlayerPrefs.GetInt("gun14Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 14:
                if (PlayerPrefs.GetInt("gun15Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 15:
                if (PlayerPrefs.GetInt("gun16Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 16:
                if (PlayerPrefs.GetInt("gun17Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 17:
                if (PlayerPrefs.GetInt("gun18Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            // gun19Unlock is not seeded in Start. A missing key reads as 0, so this gun shows as
            // locked until its flag is written.
            case 18:
                if (PlayerPrefs.GetInt("gun19Unlock") == 0)
                {
                    watchVidGun.SetActive(true);
                    lockGUn.SetActive(true);
                    selectGun.SetActive(false);
                }
                else
                {
                    watchVidGun.SetActive(false);
                    lockGUn.SetActive(false);
                    selectGun.SetActive(true);
                }
                break;
            case 19:
                break;

        }
    }

    /// <summary>
    /// Sets the map trio from the current map's flag, with the same rule as ReleaseGuns. For
    /// example, mapIndex 3 reads level4Unlock. Map 0, and any index without a case, falls through
    /// to the default and shows select.
    /// </summary>
    private void UnlockMaps()
    {
        switch (mapIndex)
        {
            case 1:
                if (PlayerPrefs.GetInt("level2Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("level3Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("level4Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("level5Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("level6Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("level7Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("level8Unlock") == 0)
                {
                    selectButton.SetActive(false);
                    lockButton.SetActive(true);
                    watchButton.SetActive(true);
                }
                else
                {
                    selectButton.SetActive(true);
                    lockButton.SetActive(false);
                    watchButton.SetActive(false);
                }
                break;
            // Map 0 has no unlock key, so it is always selectable.
            default:
                selectButton.SetActive(true);
                lockButton.SetActive(false);
                watchButton.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Only asks UADS to show a rewarded ad, passing this GameObject. The flag that unlocks the map
    /// is written in UnlokMapReward, not here.
    /// </summary>
    private void UnlockByWatchVid()
    {
        UADS.ShowReward(this.gameObject);
    }
    /// <summary>
    /// Writes 1 to the current map's flag and then calls UnlockMaps, so the buttons switch to
    /// select at once. For mapIndex 0 there is no case, so nothing is written.
    /// </summary>
    private void UnlokMapReward()
    {
        switch (mapIndex)
        {
            case 1:
                PlayerPrefs.SetInt("level2Unlock", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("level3Unlock", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("level4Unlock", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("level5Unlock", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("level6Unlock", 1);
                break;
            case 6:
                PlayerPrefs.SetInt("level7Unlock", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("level8Unlock", 1);
                break;
        }
        Debug.Log("click Me");
        UnlockMaps();
    }

    /// <summary>
    /// Asks for a rewarded ad in the same way as UnlockByWatchVid. The gun flag itself is written
    /// by ReleaseGunonADD.
    /// </summary>
    public void unlockGunshere()
    {
        UADS.ShowReward(this.gameObject);
    }

    /// <summary>
    /// Writes 1 to gun(gunIndex+1)Unlock; for example, gunIndex 18 writes gun19Unlock. ReleaseGuns
    /// then runs so the select object replaces watch and lock. An index outside 0 to 19 writes
    /// nothing.
    /// </summary>
    public void ReleaseGunonADD()
    {
        switch (gunIndex)
        {
            case 0:
                PlayerPrefs.SetInt("gun1Unlock", 1);
                break;
            case 1:
                PlayerPrefs.SetInt("gun2Unlock", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("gun3Unlock", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("gun4Unlock", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("gun5Unlock", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("gun6Unlock", 1);
                break;
            case 6:
                PlayerPrefs.SetInt("gun7Unlock", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("gun8Unlock", 1);
                break;
            case 8:
                PlayerPrefs.SetInt("gun9Unlock", 1);
                break;
            case 9:
                PlayerPrefs.SetInt("gun10Unlock", 1);
                break;
            case 10:
                PlayerPrefs.SetInt("gun11Unlock", 1);
                break;
            case 11:
                PlayerPrefs.SetInt("gun12Unlock", 1);
                break;
            case 12:
                PlayerPrefs.SetInt("gun13Unlock", 1);
                break;
            case 13:
                PlayerPrefs.SetInt("gun14Unlock", 1);
                break;
            case 14:
                PlayerPrefs.SetInt("gun15Unlock", 1);
                break;
            case 15:
                PlayerPrefs.SetInt("gun16Unlock", 1);
                break;
            case 16:
                PlayerPrefs.SetInt("gun17Unlock", 1);
                break;
            case 17:
                PlayerPrefs.SetInt("gun18Unlock", 1);
                break;
            case 18:
                PlayerPrefs.SetInt("gun19Unlock", 1);
                break;
            case 19:
                PlayerPrefs.SetInt("gun20Unlock", 1);
                break;

        }
        ReleaseGuns();
    }
    /// <summary>
    /// Increments first, then hides the old entry and shows the new one. For example, at gunIndex
    /// 17 the index becomes 18, waponsList[17] is hidden and waponsList[18] is shown. At 18 the
    /// method does nothing, not even the click sound.
    /// </summary>
    private void NextFunction()
    {
        if (gunIndex < 18)
        {
            gunIndex++;
            waponsList[gunIndex - 1].SetActive(false);
            waponsList[gunIndex].SetActive(true);
            ButtonClick();
            ReleaseGuns();
        }
    }

    /// <summary>
    /// Plays only when the soundfx pref is exactly 1. A missing key reads as 0, so clicks are
    /// silent until that pref is set. GetComponent requires an AudioSource on this same GameObject.
    /// </summary>
    private void ButtonClick()
    {
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {

            GetComponent<AudioSource>().PlayOneShot(btnClick);
        }
    }

    /// <summary>
    /// Switches the objects before decrementing, so the index arithmetic still refers to the gun
    /// being left. For example, gunIndex 1 shows waponsList[0], hides waponsList[1] and becomes 0.
    /// At 0 nothing happens.
    /// </summary>
    private void BackFunction()
    {
        if (gunIndex > 0)
        {
            waponsList[gunIndex - 1].SetActive(true);
            waponsList[gunIndex].SetActive(false);
            gunIndex--;
            ButtonClick();
            ReleaseGuns();
        }
    }

    /// <summary>
    /// Stores a one-based number, so gunIndex 0 is saved as 1. The method does not check the unlock
    /// flag; locked guns are kept out only because ReleaseGuns hides selectGun for them.
    /// </summary>
    private void SelectedGun()
    {
        PlayerPrefs.SetInt("selectedGun", gunIndex + 1);
        ButtonClick();
    }

    /// <summary>
    /// Reverses showWeapons: both gun panels off, main panel on.
    /// </summary>
    private void hideWeapons()
    {
        gunpannelGui[0].SetActive(false);
        gunpannelGui[1].SetActive(false);
        mainGui.SetActive(true);
        ButtonClick();
    }

    /// <summary>
    /// Shows both gun panels and hides the main panel, then plays the click.
    /// </summary>
    private void showWeapons()
    {
        gunpannelGui[0].SetActive(true);
        gunpannelGui[1].SetActive(true);
        mainGui.SetActive(false);
        ButtonClick();
    }

    private void StopSetting()
    {
        if (TextureController.texturestate != 1)
        {
        }
    }

    /// <summary>
    /// Switches from the main panel to the map panel.
    /// </summary>
    private void ShowMapGui()
    {

        mapGui.SetActive(true);
        mainGui.SetActive(false);
        StopSetting();
        ButtonClick();
    }

    /// <summary>
    /// Switches back from the map panel to the main panel.
    /// </summary>
    private void HideMapGui()
    {

        mapGui.SetActive(false);
        mainGui.SetActive(true);
        StopSetting();
        ButtonClick();
    }

    /// <summary>
    /// Increments, shows the new map and hides the previous one. For example, from 6 the index
    /// becomes 7, Maps[7] is shown, Maps[6] is hidden, nextButton is hidden and prevButton is
    /// shown. The click and button updates also run when already at 7.
    /// </summary>
    private void nextMap()
    {

        if (mapIndex < 7)
        {
            mapIndex++;
            Maps[mapIndex].SetActive(true);
            Maps[mapIndex - 1].SetActive(false);
        }
        ButtonClick();
        if (mapIndex == 7)
        {
            nextButton.SetActive(false);
        }
        if (mapIndex > 0)
        {
            prevButton.SetActive(true);
        }
        UnlockMaps();
    }

    private void BackMap()
    {
        if (mapIndex > 0)
        {
            Maps[mapIndex].SetActive(false);
            Maps[mapIndex - 1].SetActive(true);
            mapIndex--;

        }
        // The zero check runs after the decrement, so the press that reaches map 0 hides the
        // previous button.
        if (mapIndex == 0)
        {
            prevButton.SetActive(false);
        }
        // Any completed back move leaves mapIndex below 7, so the next button always comes back
        // here.
        if (mapIndex < 7)
        {
            nextButton.SetActive(true);
        }
        ButtonClick();
        UnlockMaps();

    }

    /// <summary>
    /// Saves the current map under currentMap, which Start restores on the next launch. Reading the
    /// value back returns the same index. The method then closes the map and level panels and shows
    /// the main panel.
    /// </summary>
    private void SelectedMap()
    {
        PlayerPrefs.SetInt("currentMap", mapIndex);
        mapIndex = PlayerPrefs.GetInt("currentMap");
        ButtonClick();
        mapGui.SetActive(false);
        mainGui.SetActive(true);
        HideLevel();

    }
    /// <summary>
    /// Shows EndMenu, then asks for an interstitial ad and a rewarded ad one after the other. The
    /// method does not quit; ExitBtn does that.
    /// </summary>
    private void ExitMenu()
    {
        EndMenu.SetActive(true);
        Admob.ShowInterstitial();
        UADS.ShowReward(this.gameObject);
    }
    /// <summary>
    /// Application.Quit has no effect in the Unity Editor; it only closes a built player.
    /// </summary>
    public void ExitBtn()
    {
        Application.Quit();
    }

    /// <summary>
    /// Opens the privacy policy page in the system browser.
    /// </summary>
    private void PrivacyPolicy()
    {
        Application.OpenURL(
            "https://studio.example/privacy-policy/");
    }

    /// <summary>
    /// Opens the developer's store listing; More opens the same address.
    /// </summary>
    private void MoreGames()
    {
        Application.OpenURL(
            "https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }

    /// <summary>
    /// Opens the game's store page; Rate opens the same address.
    /// </summary>
    private void RateUs()
    {
        Application.OpenURL(
            "https://play.google.com/store/apps/details?id=com.example.shooter.free");
    }


    /// <summary>
    /// Shows the level panel with the entry for the current map. An unlocked map gets Levels at its
    /// own index; a locked map falls back to Levels[0]. For example, mapIndex 3 with level4Unlock
    /// at 0 shows Levels[0]. This check tests for 1, so any other value counts as locked here. An
    /// index outside 0 to 7 matches no case, and the panel opens with no entry shown.
    /// </summary>
    private void ShowGamePlay()
    {
        ButtonClick();
        // HideLevel first clears an entry left on by a previous opening, so only one Levels entry
        // is switched on.
        HideLevel();
        levelGui.SetActive(true);
        LeftPannel.SetActive(false);
        switch (mapIndex)
        {
            case 0:
                Levels[0].SetActive(true);
                break;
            case 1:
                if (PlayerPrefs.GetInt("level2Unlock") == 1)
                {
                    Levels[1].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("level3Unlock") == 1)
                {
                    Levels[2].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("level4Unlock") == 1)
                {
                    Levels[3].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("level5Unlock") == 1)
                {
                    Levels[4].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("level6Unlock") == 1)
                {
                    Levels[5].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("level7Unlock") == 1)
                {
                    Levels[6].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("level8Unlock") == 1)
                {
                    Levels[7].SetActive(true);
                }
                else
                {
                    Levels[0].SetActive(true);
                }
                break;

        }
    }

    /// <summary>
    /// Turns off exactly eight Levels entries and then the level panel. SelectedMap, Start and
    /// ShowGamePlay rely on it to clear the panel.
    /// </summary>
    private void HideLevel()
    {
        for (int i = 0; i < 8; i++)
        {
            Levels[i].SetActive(false);
        }
        levelGui.SetActive(false);
    }

    private void Update()
    {
    }

    /// <summary>
    /// Same store page as RateUs.
    /// </summary>
    private void Rate()
    {
        Application.OpenURL(
            "https://play.google.com/store/apps/details?id=com.example.shooter.free");
    }

    /// <summary>
    /// Same developer listing as MoreGames.
    /// </summary>
    private void More()
    {
        Application.OpenURL(
            "https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }
    /// <summary>
    /// Opens the settings object and hides the left panel; SettingBackBtn reverses both.
    /// </summary>
    private void SettingBtn()
    {
        Settingobject.SetActive(true);
        LeftPannel.SetActive(false);
    }
    /// <summary>
    /// Reverses SettingBtn: settings hidden, left panel shown again.
    /// </summary>
    private void SettingBackBtn()
    {
        Settingobject.SetActive(false);
        LeftPannel.SetActive(true);
    }
}
