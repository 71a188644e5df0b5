// The start: does the editor's part. Builds the table scene from src/'s scripts, wires their fields,
// then runs one frame per input line and prints the status.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the table scene by hand: a white ball with a Rigidbody, a cue stick, three more balls and
/// one UI object with the text, the shoot button and the scene scripts, with their fields linked
/// together. Main passes each trimmed console line to Run, which sets the input axes or calls a
/// script and then steps one Engine.Frame. After each line it prints Status, and it stops when
/// input ends or Application.quit is set.
/// </summary>
public class Table
{
    public hittingforce hit;
    public relativepositiontoball cue;
    public GameObject[] balls;
    public Text text;
    public Button shoot;
    GameObject ui;

    public Table()
    {
        // Loading scene 0 clears Engine.objects, so it must come before every new object, and each
        // new Table drops the previous one's objects.
        SceneManager.LoadScene(0);
        Application.quit = false;
        var white = new GameObject();
        hit = white.AddComponent<hittingforce>();
        hit.rb = white.AddComponent<Rigidbody>();
        var stick = new GameObject();
        stick.transform.position = new Vector3(0, 1, 0);
        hit.pooolstick = stick.transform;
        cue = stick.AddComponent<relativepositiontoball>();
        cue.whiteball = hit.rb;
        cue.rend = stick.AddComponent<Renderer>();
        // Index 0 is the white ball, so "fall 0" drops it; the other balls stand at z 10, 20 and
        // 30.
        balls = new[] { white, Ball(white, 10), Ball(white, 20), Ball(white, 30) };
        ui = new GameObject();
        text = ui.AddComponent<Text>();
        cue.button1 = shoot = ui.AddComponent<Button>();
        var display = ui.AddComponent<displaycount>();
        display.mytext = text;
        display.whiteball = white;
        ui.AddComponent<nextscene>();
        ui.AddComponent<poolend>();
        ui.AddComponent<exitgame>();
    }

    static GameObject Ball(GameObject white, float z)
    {
        var ball = new GameObject();
        ball.transform.position = new Vector3(0, 0, z);
        ball.AddComponent<countingscript>().whiteball = white;
        return ball;
    }

    public void Run(string line)
    {
        var words = line.Split(' ');
        // The axes are cleared for each line, so aiming lasts only for that line's frame and every
        // other command runs with both axes at 0.
        Input.axes.Clear();
        if (line == "shoot") { if (shoot.interactable) hit.HittingForce(); }
        else if (line == "next") ui.GetComponent<nextscene>().nextscene1();
        else if (line == "end") ui.GetComponent<poolend>().nextscene1();
        else if (line == "exit") ui.GetComponent<exitgame>().exitthegame();
        else if (words[0] == "fall") balls[int.Parse(words[1])].transform.position.y = -5;
        else if (words.Length == 2) { Input.axes["Horizontal"] = float.Parse(words[0]); Input.axes["Vertical"] = float.Parse(words[1]); }
        Engine.Frame();
    }

    public string Status() => $"scene {SceneManager.GetActiveScene().buildIndex} " + (Engine.objects.Count == 0 ? "(empty)" :
        $"count {text.text} cue {cue.transform.position} ball {hit.transform.position} cue shown {cue.rend.enabled}");

    static void Main()
    {
        var table = new Table();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            table.Run(line.Trim());
            Console.WriteLine(table.Status());
        }
    }
}
