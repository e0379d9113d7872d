// Does the engine's part outside Unity: it builds the scene's objects, fills the component's
// serialized fields as the engine's serializer does, and runs one frame per line of standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// The component being driven; the constructor fills its non-public fields through Set, since
    /// the test code has no other way to reach them.
    /// </summary>
    public first_mingame_press_space game = new first_mingame_press_space();
    public Image m1_mainbar = new Image();
    public Image m2_mainbar = new Image();
    public GameObject eyes = new GameObject();
    public GameObject[] images = new GameObject[6];
    public GameObject Event_Scene_1 = new GameObject();

    /// <summary>
    /// minigames lists the minigame numbers to switch on, for example new Scene(2) sets
    /// minigame_2_start to true and minigame_1_start to false; eyes and images start inactive,
    /// while Event_Scene_1 keeps the stub's default of active.
    /// </summary>
    public Scene(params int[] minigames)
    {
        Set("m1_mainbar", m1_mainbar);
        Set("m2_mainbar", m2_mainbar);
        eyes.SetActive(false);
        Set("eyes", eyes);
        for (int i = 0; i < images.Length; i++)
        {
            images[i] = new GameObject();
            images[i].SetActive(false);
            // Field names count from one, so images[0] fills img_1 and images[5] fills img_6.
            Set("img_" + (i + 1), images[i]);
        }
        Set("Event_Scene_1", Event_Scene_1);
        Set("minigame_1_start", Array.IndexOf(minigames, 1) >= 0);
        Set("minigame_2_start", Array.IndexOf(minigames, 2) >= 0);
    }

    void Set(string field, object value)
    {
        // GetField returns null for a name the class doesn't declare as a non-public instance
        // field, so SetValue then throws.
        typeof(first_mingame_press_space).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, value);
    }

    public void Frame(string key)
    {
        // Only the exact lines "down" and "up" raise a Space event; any other line, empty
        // included, is a frame without one, and both values are reset every frame so an event
        // lasts one frame.
        Input.keyDown = key == "down" ? KeyCode.Space : KeyCode.None;
        Input.keyUp = key == "up" ? KeyCode.Space : KeyCode.None;
        Time.deltaTime = 1f / 60;
        // Update is reached by reflection through the stub's SendMessage, which also finds
        // non-public methods.
        game.SendMessage("Update");
    }

    static string OnOff(GameObject gameObject)
    {
        return gameObject.activeSelf ? "on" : "off";
    }

    static void Main(string[] args)
    {
        // Each argument must parse as an int, otherwise int.Parse throws FormatException before
        // any frame runs.
        Scene scene = new Scene(Array.ConvertAll(args, int.Parse));
        string line;
        for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
        {
            scene.Frame(line.Trim());
            // One digit per image in field order, for example "110000" when img_1 and img_2 are
            // active.
            string images = string.Concat(Array.ConvertAll(scene.images, image => image.activeSelf ? "1" : "0"));
            // The invariant culture keeps the decimal point a dot whatever the machine's locale.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "frame {0}: bar 1 {1:0.000}, bar 2 {2:0.000}, eyes {3}, images {4}, event scene {5}",
                frame, scene.m1_mainbar.fillAmount, scene.m2_mainbar.fillAmount, OnOff(scene.eyes), images, OnOff(scene.Event_Scene_1)));
        }
    }
}
