/*
 * Applies the current dice result to one dark piece and places it on a 15-step track. Each time
 * the component is enabled, Update runs once and then switches it off. In that run it adds the
 * roll, refuses any move that overshoots or lands on another dark piece, and turns the step number
 * into a world position. It then sends back one white piece it lands on in the middle lane,
 * updates the start and finish icons, and either hands play to the AI object or shows the dice
 * button again. Piece state is shared through the public currentPos fields that every piece reads
 * from the others.
 */
using UnityEngine;

public class BlackPieceMovement : MonoBehaviour
{
    /// <summary>
    /// The RandomNumberGen component on this object supplies the roll that Update adds to
    /// currentPos.
    /// </summary>
    public GameObject RNG;
    /// <summary>
    /// The object this component moves. Its name picks the table slots and the list of sibling
    /// pieces to check against.
    /// </summary>
    public GameObject self;
    public GameObject loseText;
  public GameObject numText;
  /// <summary>
  /// The seven white and seven black piece objects are looked up by name in Start. The black list
  /// includes this object itself.
  /// </summary>
  private GameObject WPiece0;
  private GameObject WPiece1;
  private GameObject WPiece2;
  private GameObject WPiece3;
  private GameObject WPiece4;
  private GameObject WPiece5;
  private GameObject WPiece6;
  private GameObject BPiece0;
  private GameObject BPiece1;
  private GameObject BPiece2;
  private GameObject BPiece3;
  private GameObject BPiece4;
  private GameObject BPiece5;
  private GameObject BPiece6;
  public GameObject button0;
  public GameObject button1;
  public GameObject button2;
  public GameObject button3;
  public GameObject button4;
  public GameObject button5;
  public GameObject button6;
  public GameObject diceButton;
  /// <summary>
  /// icon0 to icon6 are switched on when the matching black piece reaches step 15. icon10 to icon16
  /// are switched off once that piece leaves step 0.
  /// </summary>
  public GameObject icon0;
  public GameObject icon1;
  public GameObject icon2;
  public GameObject icon3;
  public GameObject icon4;
  public GameObject icon5;
  public GameObject icon6;
  public GameObject icon10;
  public GameObject icon11;
  public GameObject icon12;
  public GameObject icon13;
  public GameObject icon14;
  public GameObject icon15;
  public GameObject icon16;
  /// <summary>
  /// Switched on when this piece lands on a rosette, so the AI object acts next.
  /// </summary>
  public GameObject AI;
  private float X;
  private float Y;
  private float Z;
  /// <summary>
  /// The roll copied from RNG. It is unsigned, so a move can stay still but never go backward.
  /// </summary>
  private uint num;
  /// <summary>
  /// Track step from 0 to 15: 0 is the start slot off the board, 15 is the finished slot, and 1 to
  /// 14 are board squares. Other scripts read it, and this script writes the white pieces' copies
  /// when it sends one back.
  /// </summary>
  public uint currentPos;
  /// <summary>
  /// The step before the roll was added. It is used to undo a refused move and to tell whether the
  /// piece really moved.
  /// </summary>
  private uint lastPos;
  /// <summary>
  /// Snapshots of every piece's step, taken at the top of Update. The black ones are taken again
  /// after the move is checked.
  /// </summary>
  private uint WPiece0Pos;
  private uint WPiece1Pos;
  private uint WPiece2Pos;
  private uint WPiece3Pos;
  private uint WPiece4Pos;
  private uint WPiece5Pos;
  private uint WPiece6Pos;
  private uint BPiece0Pos;
  private uint BPiece1Pos;
  private uint BPiece2Pos;
  private uint BPiece3Pos;
  private uint BPiece4Pos;
  private uint BPiece5Pos;
  private uint BPiece6Pos;
  /// <summary>
  /// Per-piece table slots, fixed in Start. Update copies one set into startX, tableZ and endX
  /// according to the object's name.
  /// </summary>
  private float piece0StartX;
  private float piece0StartZ;
  private float piece1StartX;
  private float piece1StartZ;
  private float piece2StartX;
  private float piece3StartX;
  private float piece4StartX;
  private float piece5StartX;
  private float piece6StartX;
  private float piece0EndX;
  private float piece1EndX;
  private float piece2EndX;
  private float piece3EndX;
  private float piece4EndX;
  private float piece5EndX;
  private float piece6EndX;
  private float tableY;
  private float tableZ0;
  private float tableZ1;
  private float boardY;
  /// <summary>
  /// Board coordinates. Row values are placed in X and column values in Z when the piece is
  /// positioned.
  /// </summary>
  private float col0;
  private float col1;
  private float col2;
  private float row0;
  private float row1;
  private float row2;
  private float row3;
  private float row4;
  private float row5;
  private float row6;
  private float row7;
  private float startX;
  private float tableZ;
  private float endX;
  private string name;
  /// <summary>
  /// Set for every step from 0 to 15 in Update. onRosette is true only at steps 4, 8 and 14.
  /// </summary>
  public bool onBoard;
  public bool onRosette;

    /// <summary>
    /// Runs before the first Update, so the object lookups and the constant coordinates are ready
    /// when the first move is applied.
    /// </summary>
    void Start()
    {
      // Update compares this copy against "BlackPiece" to "BlackPiece6". Any other name leaves
      // startX, tableZ and endX at their default of 0.
      name = self.name;
      WPiece0 = GameObject.Find("WhitePiece");
      WPiece1 = GameObject.Find("WhitePiece1");
      WPiece2 = GameObject.Find("WhitePiece2");
      WPiece3 = GameObject.Find("WhitePiece3");
      WPiece4 = GameObject.Find("WhitePiece4");
      WPiece5 = GameObject.Find("WhitePiece5");
      WPiece6 = GameObject.Find("WhitePiece6");
      BPiece0 = GameObject.Find("BlackPiece");
      BPiece1 = GameObject.Find("BlackPiece1");
      BPiece2 = GameObject.Find("BlackPiece2");
      BPiece3 = GameObject.Find("BlackPiece3");
      BPiece4 = GameObject.Find("BlackPiece4");
      BPiece5 = GameObject.Find("BlackPiece5");
      BPiece6 = GameObject.Find("BlackPiece6");
      piece0StartX = -3.0f;
      piece1StartX = -5.0f;
      piece2StartX = -7.0f;
      piece3StartX = -9.0f;
      piece4StartX = -4.0f;
      piece5StartX = -6.0f;
      piece6StartX = -8.0f;
      piece0EndX = 11.6f;
      piece1EndX = 10.0f;
      piece2EndX = 8.5f;
      piece3EndX = 7.0f;
      piece4EndX = 10.5f;
      piece5EndX = 9.0f;
      piece6EndX = 7.5f;
      tableY = -2.5f;
      tableZ0 = 12.0f;
      tableZ1 = 13.5f;
      boardY = -0.5f;
      col1 = 6.0f;
      col2 = 9.0f;
      row0 = -10.5f;
      row1 = -7.5f;
      row2 = -4.5f;
      row3 = -1.5f;
      row4 = 1.5f;
      row5 = 4.5f;
      row6 = 7.5f;
      row7 = 10.5f;
      onBoard = false;
      onRosette = false;
    }

    void Update()
    {
      // The roll is added as soon as this runs, so the component must only be enabled after the
      // roll for this move is set. A roll of 0 leaves the piece where it is.
      num = RNG.GetComponent<RandomNumberGen>().result;
      // Saved before the addition so that every refusal below can simply restore it.
      lastPos = currentPos;
      currentPos += num;
      // These reads happen before this piece's step changes, so the white snapshots used for the
      // capture test reflect the board before the move.
      WPiece0Pos = WPiece0.GetComponent<WhitePieceMovement>().currentPos;
      WPiece1Pos = WPiece1.GetComponent<WhitePieceMovement>().currentPos;
      WPiece2Pos = WPiece2.GetComponent<WhitePieceMovement>().currentPos;
      WPiece3Pos = WPiece3.GetComponent<WhitePieceMovement>().currentPos;
      WPiece4Pos = WPiece4.GetComponent<WhitePieceMovement>().currentPos;
      WPiece5Pos = WPiece5.GetComponent<WhitePieceMovement>().currentPos;
      WPiece6Pos = WPiece6.GetComponent<WhitePieceMovement>().currentPos;
      BPiece0Pos = BPiece0.GetComponent<BlackPieceMovement>().currentPos;
      BPiece1Pos = BPiece1.GetComponent<BlackPieceMovement>().currentPos;
      BPiece2Pos = BPiece2.GetComponent<BlackPieceMovement>().currentPos;
      BPiece3Pos = BPiece3.GetComponent<BlackPieceMovement>().currentPos;
      BPiece4Pos = BPiece4.GetComponent<BlackPieceMovement>().currentPos;
      BPiece5Pos = BPiece5.GetComponent<BlackPieceMovement>().currentPos;
      BPiece6Pos = BPiece6.GetComponent<BlackPieceMovement>().currentPos;
      // Pieces 0 to 3 share table row tableZ0 and pieces 4 to 6 share tableZ1. Each piece has its
      // own start and end X, so finished or waiting pieces do not overlap.
      if (name == "BlackPiece")
      {
        startX = piece0StartX;
        tableZ = tableZ0;
        endX = piece0EndX;
      }
      else if (name == "BlackPiece1")
      {
        startX = piece1StartX;
        tableZ = tableZ0;
        endX = piece1EndX;
      }
      else if (name == "BlackPiece2")
      {
        startX = piece2StartX;
        tableZ = tableZ0;
        endX = piece2EndX;
      }
      else if (name == "BlackPiece3")
      {
        startX = piece3StartX;
        tableZ = tableZ0;
        endX = piece3EndX;
      }
      else if (name == "BlackPiece4")
      {
        startX = piece4StartX;
        tableZ = tableZ1;
        endX = piece4EndX;
      }
      else if (name == "BlackPiece5")
      {
        startX = piece5StartX;
        tableZ = tableZ1;
        endX = piece5EndX;
      }
      else if (name == "BlackPiece6")
      {
        startX = piece6StartX;
        tableZ = tableZ1;
        endX = piece6EndX;
      }

      //new positional calculation based on dice roll:
      if (currentPos > 15)
      {
        // An overshoot is refused. For example, at step 14 a roll of 3 gives 17, so the piece
        // stays on 14. Reaching 15 needs the exact count.
        currentPos = lastPos;
      }
      else if (!(currentPos == 0 || currentPos == 15))
      {
        // On board squares 1 to 14, a move onto a square already held by another dark piece is
        // undone. Each branch checks only the six other pieces, so a piece is never blocked by
        // itself. Steps 0 and 15 are left out, so any number of pieces can wait at the start or
        // sit finished. Example: at step 3 a roll of 2 gives 5; if BlackPiece2 is on 5, currentPos
        // goes back to 3.
        if (name == "BlackPiece")
        {
          if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece1")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece2")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece3")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece4")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece5")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece6Pos)
          {
            currentPos = lastPos;
          }
        }
        else if (name == "BlackPiece6")
        {
          if (currentPos == BPiece0Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece1Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece2Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece3Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece4Pos)
          {
            currentPos = lastPos;
          }
          else if (currentPos == BPiece5Pos)
          {
            currentPos = lastPos;
          }
        }
      }

      // The black positions are read again now that a refused move is undone, so the icon checks
      // below see this piece's own square, not the refused one.
      BPiece0Pos = BPiece0.GetComponent<BlackPieceMovement>().currentPos;
      BPiece1Pos = BPiece1.GetComponent<BlackPieceMovement>().currentPos;
      BPiece2Pos = BPiece2.GetComponent<BlackPieceMovement>().currentPos;
      BPiece3Pos = BPiece3.GetComponent<BlackPieceMovement>().currentPos;
      BPiece4Pos = BPiece4.GetComponent<BlackPieceMovement>().currentPos;
      BPiece5Pos = BPiece5.GetComponent<BlackPieceMovement>().currentPos;
      BPiece6Pos = BPiece6.GetComponent<BlackPieceMovement>().currentPos;

      //rest of piece position code:
      if (currentPos == 0)
      {
        // Step 0 puts the piece at its own start slot on the table, below board height.
        X = startX;
        Y = tableY;
        Z = tableZ;
        onBoard = false;
        onRosette = false;
      }
      else if (currentPos == 1)
      {
        // The track runs as follows: steps 1 to 4 go along col2 from row3 down to row0. Steps 5 to
        // 12 go along col1 from row0 up to row7. Steps 13 and 14 come back along col2 at row7 and
        // row6.
        X = row3;
        Y = boardY;
        Z = col2;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 2)
      {
        X = row2;
        Y = boardY;
        Z = col2;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 3)
      {
        X = row1;
        Y = boardY;
        Z = col2;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 4)
      {
        X = row0;
        Y = boardY;
        Z = col2;
        onBoard = true;
        // Step 4 is the first rosette, on the piece's own side lane.
        onRosette = true;
      }
      else if (currentPos == 5)
      {
        X = row0;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 6)
      {
        X = row1;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 7)
      {
        X = row2;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 8)
      {
        X = row3;
        Y = boardY;
        Z = col1;
        onBoard = true;
        // Step 8 is the rosette in the middle lane. The capture test below skips this step.
        onRosette = true;
      }
      else if (currentPos == 9)
      {
        X = row4;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 10)
      {
        X = row5;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 11)
      {
        X = row6;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 12)
      {
        X = row7;
        Y = boardY;
        Z = col1;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 13)
      {
        X = row7;
        Y = boardY;
        Z = col2;
        onBoard = true;
        onRosette = false;
      }
      else if (currentPos == 14)
      {
        X = row6;
        Y = boardY;
        Z = col2;
        onBoard = true;
        onRosette = true;
      }
      else if (currentPos == 15)
      {
        // Step 15 takes the piece off the board to its own end slot on the table.
        X = endX;
        Y = tableY;
        Z = tableZ;
        onBoard = false;
        onRosette = false;
        // This uses the re-read positions, so this piece's newly reached 15 counts. Only when all
        // seven dark pieces are on 15 is the end text shown and every control hidden.
        if (BPiece0Pos == 15 && BPiece1Pos == 15 && BPiece2Pos == 15 && BPiece3Pos == 15 && BPiece4Pos == 15 && BPiece5Pos == 15 && BPiece6Pos == 15)
        {
          loseText.SetActive(true);
          numText.SetActive(false);
          button0.SetActive(false);
          button1.SetActive(false);
          button2.SetActive(false);
          button3.SetActive(false);
          button4.SetActive(false);
          button5.SetActive(false);
          button6.SetActive(false);
          diceButton.SetActive(false);
        }
      }
      // The else-if chain changes at most one start icon per call. An icon that is not reached now
      // is switched off on a later call.
      if (BPiece0Pos > 0 && icon10.active == true)
      {
        icon10.SetActive(false);
      }
      else if (BPiece1Pos > 0 && icon11.active == true)
      {
        icon11.SetActive(false);
      }
      else if (BPiece2Pos > 0 && icon12.active == true)
      {
        icon12.SetActive(false);
      }
      else if (BPiece3Pos > 0 && icon13.active == true)
      {
        icon13.SetActive(false);
      }
      else if (BPiece4Pos > 0 && icon14.active == true)
      {
        icon14.SetActive(false);
      }
      else if (BPiece5Pos > 0 && icon15.active == true)
      {
        icon15.SetActive(false);
      }
      else if (BPiece6Pos > 0 && icon16.active == true)
      {
        icon16.SetActive(false);
      }
      // As with the start icons, at most one finish icon is switched on per call.
      if (BPiece0Pos == 15 && icon0.active == false)
      {
        icon0.SetActive(true);
      }
      else if (BPiece1Pos == 15 && icon1.active == false)
      {
        icon1.SetActive(true);
      }
      else if (BPiece2Pos == 15 && icon2.active == false)
      {
        icon2.SetActive(true);
      }
      else if (BPiece3Pos == 15 && icon3.active == false)
      {
        icon3.SetActive(true);
      }
      else if (BPiece4Pos == 15 && icon4.active == false)
      {
        icon4.SetActive(true);
      }
      else if (BPiece5Pos == 15 && icon5.active == false)
      {
        icon5.SetActive(true);
      }
      else if (BPiece6Pos == 15 && icon6.active == false)
      {
        icon6.SetActive(true);
      }
      // X, Y and Z are set for every step from 0 to 15, and the overshoot check keeps currentPos
      // in that range, so this always writes a chosen position.
      self.GetComponent<Transform>().position = new Vector3(X, Y, Z);

      // A capture happens when a white piece's step number equals currentPos and lies from 5 to
      // 12, excluding 8. That white piece's step is set to 0, its object is moved to a fixed table
      // spot and its button to a fixed UI spot. The else-if chain sends back only the first
      // matching white piece in order 0 to 6.
      if (currentPos == WPiece0Pos && WPiece0Pos != 8 && WPiece0Pos > 4 && WPiece0Pos < 13)
      {
        WPiece0Pos = 0;
        WPiece0.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece0.GetComponent<Transform>().position = new Vector3(-9.0f, -2.5f, 0.0f);
        button0.GetComponent<RectTransform>().localPosition = new Vector3(-479.5f, -287.5f, -0.5f);
      }
      else if (currentPos == WPiece1Pos && WPiece1Pos != 8 && WPiece1Pos > 4 && WPiece1Pos < 13)
      {
        WPiece1Pos = 0;
        WPiece1.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece1.GetComponent<Transform>().position = new Vector3(-7.0f, -2.5f, 0.0f);
        button1.GetComponent<RectTransform>().localPosition = new Vector3(-477.5f, -287.5f, -0.5f);
      }
      else if (currentPos == WPiece2Pos && WPiece2Pos != 8 && WPiece2Pos > 4 && WPiece2Pos < 13)
      {
        WPiece2Pos = 0;
        WPiece2.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece2.GetComponent<Transform>().position = new Vector3(-5.0f, -2.5f, 0.0f);
        button2.GetComponent<RectTransform>().localPosition = new Vector3(-475.5f, -287.5f, -0.5f);
      }
      else if (currentPos == WPiece3Pos && WPiece3Pos != 8 && WPiece3Pos > 4 && WPiece3Pos < 13)
      {
        WPiece3Pos = 0;
        WPiece3.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece3.GetComponent<Transform>().position = new Vector3(-3.0f, -2.5f, 0.0f);
        button3.GetComponent<RectTransform>().localPosition = new Vector3(-474.0f, -287.5f, -0.5f);
      }
      else if (currentPos == WPiece4Pos && WPiece4Pos != 8 && WPiece4Pos > 4 && WPiece4Pos < 13)
      {
        WPiece4Pos = 0;
        WPiece4.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece4.GetComponent<Transform>().position = new Vector3(-8.0f, -2.5f, -1.5f);
        button4.GetComponent<RectTransform>().localPosition = new Vector3(-478.5f, -287.5f, -2.0f);
      }
      else if (currentPos == WPiece5Pos && WPiece5Pos != 8 && WPiece5Pos > 4 && WPiece5Pos < 13)
      {
        WPiece5Pos = 0;
        WPiece5.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece5.GetComponent<Transform>().position = new Vector3(-6.0f, -2.5f, -1.5f);
        button5.GetComponent<RectTransform>().localPosition = new Vector3(-476.5f, -287.5f, -2.0f);
      }
      else if (currentPos == WPiece6Pos && WPiece6Pos != 8 && WPiece6Pos > 4 && WPiece6Pos < 13)
      {
        WPiece6Pos = 0;
        WPiece6.GetComponent<WhitePieceMovement>().currentPos = 0;
        WPiece6.GetComponent<Transform>().position = new Vector3(-4.0f, -2.5f, -1.5f);
        button6.GetComponent<RectTransform>().localPosition = new Vector3(-474.5f, -287.5f, -2.0f);
      }

      // Landing on a rosette gives the dark side another turn: the player's controls are hidden
      // and the AI object is switched on to act. A piece that stays on its rosette, by a roll of 0
      // or a refused move, has not landed there and gets none.
      if (onRosette == true && currentPos != lastPos)
      {
        button0.SetActive(false);
        button1.SetActive(false);
        button2.SetActive(false);
        button3.SetActive(false);
        button4.SetActive(false);
        button5.SetActive(false);
        button6.SetActive(false);
        diceButton.SetActive(false);
        AI.SetActive(true);
      }
      else if (loseText.active == false)
      {
      // Without a rosette, and unless black has won, the dice button comes back so the next roll
      // can be made.
      diceButton.SetActive(true);
      }

      // Switching itself off stops the same roll being added again on the next frame. The next
      // move happens only when this component is enabled again.
      self.GetComponent<BlackPieceMovement>().enabled = false;
    }
}
