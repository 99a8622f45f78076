/*
 * Builds the main menu's objects in memory, the way the Inspector would wire them. The
 * controller's public GameObject and GameObject[] fields are filled by reflection, and each field
 * gets a new object named after it, with array elements named like name[i]. Every object is
 * appended to objects in creation order, which is the list that Find searches, Start messages and
 * Active reports. Menu objects are active only if their name is in activeAtStart, while objects
 * made through Add alone keep the GameObject default of active.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The main menu scene, built as its Inspector would wire it: the menu controller with one object
/// per GameObject field, the three campaign panels, the Play and Settings buttons and the privacy
/// link.
/// </summary>
public class MenuScene
{
    /// <summary>
    /// Sets the element count for each GameObject[] field of the controller. An array field with no
    /// entry here makes the indexer throw KeyNotFoundException during construction. For example,
    /// waponsList gets 19 objects, waponsList[0] through waponsList[18].
    /// </summary>
    private static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
    {
        ["waponsList"] = 19, ["Maps"] = 8, ["Levels"] = 8, ["gunpannelGui"] = 2,
    };
    /// <summary>
    /// Matched against the full generated name, index included, so only the first weapon starts
    /// active.
    /// </summary>
    private static readonly string[] activeAtStart = { "mainGui", "LeftPannel", "nextButton", "waponsList[0]" };

    public readonly List<GameObject> objects = new List<GameObject>();

    public MenuScene()
    {
        var menu = Add("Menu");
        menu.AddComponent<AudioSource>();
        var controller = menu.AddComponent<MenuController1>();
        controller.btnClick = new AudioClip();
        // GetFields() with no arguments sees only public fields; fields of any other type are
        // skipped.
        foreach (var field in typeof(MenuController1).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(controller, AddMenuObject(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Range(0, n) yields indices 0 to n-1.
                field.SetValue(controller, Enumerable.Range(0, arraySizes[field.Name])
                    .Select(i => AddMenuObject($"{field.Name}[{i}]")).ToArray());
            }
        }

        var campaigns = new[] { Add("compaign1Levels"), Add("compaign2Levels"), Add("compaign3Levels") };
        foreach (var campaign in campaigns)
        {
            campaign.AddComponent<Animation>();
        }
        // The order ties index 0 to compaign1Levels, which both buttons below rely on.
        campaigns[0].AddComponent<compaign1Animation>();
        campaigns[1].AddComponent<compaign2Animation>();
        campaigns[2].AddComponent<compaign3Animation>();

        // Both buttons get the same three campaign objects, so a handler on either one acts on the
        // same panels.
        foreach (var name in new[] { "PlayBtn", "Settings" })
        {
            var button = Add(name);
            button.AddComponent<GUITexture>();
            button.AddComponent<AudioSource>();
            var texture = button.AddComponent<TextureController>();
            texture.normalTex = new Texture2D();
            texture.hoverTex = new Texture2D();
            texture.btnClick = new AudioClip();
            texture.compaign1Levels = campaigns[0];
            texture.compaign2Levels = campaigns[1];
            texture.compaign3Levels = campaigns[2];
        }

        Add("Privacy").AddComponent<TextureController2>();
    }

    public GameObject Find(string name)
    {
        // Returns null when no object has the name, and the first one created when several do.
        return objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>Sends Start to every object, as the engine does when the scene loads.</summary>
    public void Start()
    {
        foreach (var o in objects)
        {
            // Objects are messaged in creation order, so the Menu controller's Start runs before
            // the buttons' Start.
            o.SendMessage("Start");
        }
    }

    public string Active()
    {
        // Lists active names in creation order, space-separated, after the "active:" prefix.
        return "active: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name));
    }

    private GameObject Add(string name)
    {
        var o = new GameObject(name);
        objects.Add(o);
        return o;
    }

    private GameObject AddMenuObject(string name)
    {
        var o = Add(name);
        o.SetActive(activeAtStart.Contains(name));
        return o;
    }
}
