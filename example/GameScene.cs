using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's Unity scene and its player do: the objects that the scripts find and are wired
/// to, the buttons' OnClick actions, and the frames that run after each click.
/// </summary>
public class GameScene
{
    //table spots, the coordinates that the capture branches send pieces and buttons back to
    static readonly float[] whiteStartX = { -9, -7, -5, -3, -8, -6, -4 };
    static readonly float[] blackStartX = { -3, -5, -7, -9, -4, -6, -8 };
    static readonly float[] buttonStartX = { -479.5f, -477.5f, -475.5f, -474f, -478.5f, -476.5f, -474.5f };

    //WhitePieceMovement moves a finished piece's button here, off the canvas, where no one can click it
    const float offCanvasX = -950.5f;

    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    /// <summary>Loads the scene in place of any earlier one.</summary>
    public GameScene()
    {
        Engine.ClearScene();
        foreach (string name in new[] { "RNG", "AI", "diceButton", "numText", "winText", "loseText" })
        {
            Make(name);
        }
        for (int i = 0; i < 7; i++)
        {
            Make(PieceName("WhitePiece", i)).transform.position = new Vector3(whiteStartX[i], -2.5f, i < 4 ? 0 : -1.5f);
            Make(PieceName("BlackPiece", i)).transform.position = new Vector3(blackStartX[i], -2.5f, i < 4 ? 12 : 13.5f);
            Make("button" + i).AddComponent<RectTransform>().localPosition = new Vector3(buttonStartX[i], -287.5f, i < 4 ? -0.5f : -2);
            Make("icon" + i);
            Make("icon1" + i);
        }
        objects["numText"].AddComponent<Text>();
        Wire(objects["RNG"].AddComponent<RandomNumberGen>(), -1);
        Wire(objects["AI"].AddComponent<AI>(), -1);
        for (int i = 0; i < 7; i++)
        {
            //a piece moves only when its movement is enabled: by its button for white, by the AI for black
            Wire(objects[PieceName("WhitePiece", i)].AddComponent<WhitePieceMovement>(), i).enabled = false;
            Wire(objects[PieceName("BlackPiece", i)].AddComponent<BlackPieceMovement>(), i).enabled = false;
            objects["button" + i].SetActive(false);
            objects["icon" + i].SetActive(false);
        }
        foreach (string name in new[] { "RNG", "AI", "winText", "loseText" })
        {
            objects[name].SetActive(false);
        }
    }

    public GameObject this[string name]
    {
        get { return objects[name]; }
    }

    /// <summary>
    /// Clicks the dice button ("d") or piece button 0 to 6, then runs frames until nothing moves.
    /// Returns why nothing changed, or null when the click was taken.
    /// </summary>
    public string Click(string command)
    {
        if (command == "d")
        {
            if (!Shown("diceButton"))
            {
                return "the dice is hidden";
            }
            objects["RNG"].SetActive(true);
            for (int i = 0; i < 7; i++)
            {
                objects["button" + i].SetActive(true);
            }
            objects["diceButton"].SetActive(false);
        }
        else if (command.Length == 1 && command[0] >= '0' && command[0] <= '6')
        {
            if (!Shown("button" + command))
            {
                return "button " + command + " is hidden";
            }
            for (int i = 0; i < 7; i++)
            {
                objects["button" + i].SetActive(false);
            }
            objects[PieceName("WhitePiece", command[0] - '0')].GetComponent<WhitePieceMovement>().enabled = true;
        }
        else
        {
            return "unknown command " + command + ": d rolls the dice, 0 to 6 move that white piece";
        }
        while (Moving())
        {
            Engine.RunFrame();
        }
        return null;
    }

    /// <summary>Whether a player sees the object: active, and for a button on the canvas.</summary>
    public bool Shown(string name)
    {
        return objects[name].active && objects[name].transform.position.x != offCanvasX;
    }

    /// <summary>The number that numText shows, or "-" when it shows none.</summary>
    public string NumberShown
    {
        get
        {
            string text = objects["numText"].GetComponent<Text>().text;
            return objects["numText"].active && text != null ? text : "-";
        }
    }

    public string Describe()
    {
        StringBuilder description = new StringBuilder("roll: " + NumberShown + "\n");
        for (int i = 0; i < 7; i++)
        {
            GameObject piece = objects[PieceName("WhitePiece", i)];
            description.AppendLine(string.Format("{0,-12} square {1,2}  at {2}  button at {3}", piece.name,
                piece.GetComponent<WhitePieceMovement>().currentPos, Position(piece), Position(objects["button" + i])));
        }
        for (int i = 0; i < 7; i++)
        {
            GameObject piece = objects[PieceName("BlackPiece", i)];
            description.AppendLine(string.Format("{0,-12} square {1,2}  at {2}", piece.name,
                piece.GetComponent<BlackPieceMovement>().currentPos, Position(piece)));
        }
        description.AppendLine("buttons shown:" + (Shown("diceButton") ? " diceButton" : "") + ShownOfSeven("button"));
        description.AppendLine("black home icons shown:" + ShownOfSeven("icon1"));
        description.Append("black finish icons shown:" + ShownOfSeven("icon"));
        if (objects["winText"].active)
        {
            description.Append("\nyou win");
        }
        if (objects["loseText"].active)
        {
            description.Append("\nyou lose");
        }
        return description.ToString();
    }

    /// <summary>The scene name of piece i of a colour: piece 0 has no digit.</summary>
    public static string PieceName(string colour, int i)
    {
        return i == 0 ? colour : colour + i;
    }

    static string Position(GameObject gameObject)
    {
        Vector3 position = gameObject.transform.position;
        return FormattableString.Invariant($"({position.x}, {position.y}, {position.z})");
    }

    //the names of the shown ones among prefix + 0 to 6
    string ShownOfSeven(string prefix)
    {
        StringBuilder names = new StringBuilder();
        for (int i = 0; i < 7; i++)
        {
            if (Shown(prefix + i))
            {
                names.Append(" " + prefix + i);
            }
        }
        return names.ToString();
    }

    GameObject Make(string name)
    {
        objects[name] = new GameObject(name);
        return objects[name];
    }

    //sets each public GameObject field as the scene's inspector does: self is the object itself,
    //button is white piece i's own button, any other field the scene object of the field's name
    T Wire<T>(T script, int i) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                string name = field.Name == "self" ? script.gameObject.name : field.Name == "button" ? "button" + i : field.Name;
                field.SetValue(script, objects[name]);
            }
        }
        return script;
    }

    //a movement component is enabled, or the AI or the dice is active
    bool Moving()
    {
        for (int i = 0; i < 7; i++)
        {
            if (objects[PieceName("WhitePiece", i)].GetComponent<WhitePieceMovement>().enabled
                || objects[PieceName("BlackPiece", i)].GetComponent<BlackPieceMovement>().enabled)
            {
                return true;
            }
        }
        return objects["AI"].active || objects["RNG"].active;
    }
}
