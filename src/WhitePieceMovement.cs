using UnityEngine;

public class WhitePieceMovement : MonoBehaviour
{   
    public GameObject RNG;
    public GameObject self;
    /// <summary>
    /// Counts the white pieces' arrivals on square 15. It is shared by the seven white pieces.
    /// </summary>
    private static byte finished = 0;
    public GameObject winText;
    public GameObject numText;
    public GameObject button;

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

    public GameObject icon10;
    public GameObject icon11;
    public GameObject icon12;
    public GameObject icon13;
    public GameObject icon14;
    public GameObject icon15;
    public GameObject icon16;

    public GameObject AI;

    //start x pos coords for symbol groups in canvas
    private float button0StartX;
    private float button1StartX;
    private float button2StartX; 
    private float button3StartX; 
    private float button4StartX; 
    private float button5StartX; 
    private float button6StartX;

    //y pos coords for symbols on table
    private float buttonTableY;
    //z pos coords for symbols on table
    private float buttonTableZ0;
    private float buttonTableZ1;

    //y pos coords for symbols on board
    private float buttonBoardY;
    //z pos coords for symbols on board
    private float buttonCol0;
    private float buttonCol1;

    //xpos for symbols on board - white point of view
    private float buttonRow0;
    private float buttonRow1;
    private float buttonRow2;
    private float buttonRow3;
    private float buttonRow4;
    private float buttonRow5;
    private float buttonRow6;
    private float buttonRow7;

    //{XYZ} pos for symbols when game over
    private float buttonEndX;
    private float buttonEndY;
    private float buttonEndZ;

    //rotational values - converted to euler angles to display the symbols sideways in canvas
    private float buttonNormRotX;
    private float buttonNormRotY;
    private float buttonNormRotZ;
    
    //{XYZ} values for symbols on canvas
    private float buttonX;
    private float buttonY;
    private float buttonZ;
    
    //{XYZ} rotational values for symbols on canvas
    private float buttonRotX;
    private float buttonRotY;
    private float buttonRotZ;

    //start x pos coords for symbol groups in canvas
    private float buttonStartX;

    //z pos coords for symbols on table
    private float buttonTableZ;

    //coordinates for where the piece will be placed.
    private float X;
    private float Y;
    private float Z;

    private uint num = 0;

    /// <summary>
    /// Position along white's track: 0 is waiting on the table, 1 to 14 are board squares, 15 is
    /// finished. Other white pieces read this value directly to check blocking.
    /// </summary>
    public uint currentPos;
    /// <summary>
    /// Square before the current move, used to undo a move that overshoots, lands on a white piece,
    /// or lands on an occupied black rosette.
    /// </summary>
    private uint lastPos;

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

    //the starting x pos not on the board for the 7 white pieces.
    private float piece0StartX;
    private float piece1StartX;
    private float piece2StartX;
    private float piece3StartX;
    private float piece4StartX;
    private float piece5StartX;
    private float piece6StartX;

    //final x pos for white pieces
    private float piece0EndX;
    private float piece1EndX;
    private float piece2EndX;
    private float piece3EndX;
    private float piece4EndX;
    private float piece5EndX;
    private float piece6EndX;

    //y pos coords for white pieces on the table
    private float tableY;
    //z pos coords for white pieces on the table
    private float tableZ0;
    private float tableZ1;

    //y pos coords for white pieces on the board
    private float boardY;
    //z pos coords for white pieces on the board
    private float col0;
    private float col1;
    private float col2;
    
    //xpos for white pieces on board - from perspective of white piece
    private float row0;
    private float row1;
    private float row2;
    private float row3;
    private float row4;
    private float row5;
    private float row6;
    private float row7;

    //starting x pos for one of the 7 white pieces when not on the board
    private float startX;

    //z pos coords for for one of the 7 white pieces on the table
    private float tableZ;

    //desired x pos for one of the 7 white pieces when game is over
    private float endX;

    private string name;

    /// <summary>
    /// Set when the piece ends its move on square 4, 8 or 14. It is read at the end of Update to
    /// decide whether white rolls again.
    /// </summary>
    public bool onRosette;

    // Start is called before the first frame update
    void Start()
    {
        // self is assumed to be this piece's own GameObject. Its name drives every per-piece
        // choice in Update.
        name = self.name;

        //7 white pieces
        WPiece0 = GameObject.Find("WhitePiece");
        WPiece1 = GameObject.Find("WhitePiece1");
        WPiece2 = GameObject.Find("WhitePiece2");
        WPiece3 = GameObject.Find("WhitePiece3");
        WPiece4 = GameObject.Find("WhitePiece4");
        WPiece5 = GameObject.Find("WhitePiece5");
        WPiece6 = GameObject.Find("WhitePiece6");

        //7 black pieces
        BPiece0 = GameObject.Find("BlackPiece");
        BPiece1 = GameObject.Find("BlackPiece1");
        BPiece2 = GameObject.Find("BlackPiece2");
        BPiece3 = GameObject.Find("BlackPiece3");
        BPiece4 = GameObject.Find("BlackPiece4");
        BPiece5 = GameObject.Find("BlackPiece5");
        BPiece6 = GameObject.Find("BlackPiece6");

        //starting x pos for symbol groups in canvas
        button0StartX = -479.5f;
        button1StartX = -477.5f;
        button2StartX = -475.5f;
        button3StartX = -474f;
        button4StartX = -478.5f;
        button5StartX = -476.5f;
        button6StartX = -474.5f;

        //y pos coords for symbol groups on table
        buttonTableY = -287.5f;
        //z pos coords for symbol groups on table
        buttonTableZ0 = -0.5f;
        buttonTableZ1 = -2f;

        //y pos coords for symbol groups on board
        buttonBoardY = -285.9f;
        //z pos coords for symbol groups on board
        buttonCol0 = 2.436f;
        buttonCol1 = 5.52f;

        //xpos for symbol groups on board - white point of view
        buttonRow0 = -481.09f;
        buttonRow1 = -478.16f;
        buttonRow2 = -475.23f;
        buttonRow3 = -472.46f;
        buttonRow4 = -469.52f;
        buttonRow5 = -466.6622f;
        buttonRow6 = -463.87f;
        buttonRow7 = -461.09f;

        //xpos when there's nowhere for pieces to go
        buttonEndX = -950.5f;
        buttonEndY = -573.5f;
        buttonEndZ = -0.5f;

        //thirty three point seven seven one
        buttonNormRotX = 33.771f;
        //negative nineteen point seven four three
        buttonNormRotY = -19.743f;
        //negative twelve point four thirty four
        buttonNormRotZ = -12.434f;

        //lots of comments that would be annoying to type out,
        //black pieces kinda follow the same format,
        //they just start behind the camera instead of infront

        //starting x pos not on the board
        piece0StartX = -9f; 
        piece1StartX = -7f; 
        piece2StartX = -5f; 
        piece3StartX = -3f;
        piece4StartX = -8f;
        piece5StartX = -6f;
        piece6StartX = -4f;

        //x pos for when they reach the end
        piece0EndX = 6.5f;
        piece1EndX = 8f;
        piece2EndX = 9.5f;
        piece3EndX = 11f;
        piece4EndX = 7.5f;
        piece5EndX = 9f;
        piece6EndX = 10.5f;

        //y pos on the table
        tableY = -2.5f;

        //z pos on the table
        tableZ0 = 0.0f;
        tableZ1 = -1.5f;

        //y pos on the board
        boardY = -0.5f;

        //z pos on the board
        col0 = 3;
        col1 = 6;
        
        //xpos for board alignment
        row0 = -10.5f;
        row1 = -7.5f;
        row2 = -4.5f;
        row3 = -1.5f;
        row4 = 1.5f;
        row5 = 4.5f;
        row6 = 7.5f;
        row7 = 10.5f;

        // A piece starts off the board, so it cannot be on a rosette before its first move.
        onRosette = false;
   }

    // Update is called once per frame
    void Update()
    {   
        //get randomly generated number
        num = RNG.GetComponent<RandomNumberGen>().result; 
        
        //save current pos
        lastPos = currentPos;

        //add number generated to current pos
        currentPos = (currentPos + num);

        //array of positions for white pieces
        WPiece0Pos = WPiece0.GetComponent<WhitePieceMovement>().currentPos;
        WPiece1Pos = WPiece1.GetComponent<WhitePieceMovement>().currentPos;
        WPiece2Pos = WPiece2.GetComponent<WhitePieceMovement>().currentPos;
        WPiece3Pos = WPiece3.GetComponent<WhitePieceMovement>().currentPos;
        WPiece4Pos = WPiece4.GetComponent<WhitePieceMovement>().currentPos;
        WPiece5Pos = WPiece5.GetComponent<WhitePieceMovement>().currentPos;
        WPiece6Pos = WPiece6.GetComponent<WhitePieceMovement>().currentPos;

        //array of positions for black pieces
        BPiece0Pos = BPiece0.GetComponent<BlackPieceMovement>().currentPos;
        BPiece1Pos = BPiece1.GetComponent<BlackPieceMovement>().currentPos;
        BPiece2Pos = BPiece2.GetComponent<BlackPieceMovement>().currentPos;
        BPiece3Pos = BPiece3.GetComponent<BlackPieceMovement>().currentPos;
        BPiece4Pos = BPiece4.GetComponent<BlackPieceMovement>().currentPos;
        BPiece5Pos = BPiece5.GetComponent<BlackPieceMovement>().currentPos;
        BPiece6Pos = BPiece6.GetComponent<BlackPieceMovement>().currentPos;

        //which one of the 7 white pieces it is
        if(name == "WhitePiece")
        {
            // Pieces 0 to 3 wait in one table row (tableZ0) and pieces 4 to 6 in a second row
            // (tableZ1). Their start X values interleave by 1, so no two waiting pieces overlap.
            startX = piece0StartX;
            tableZ = tableZ0;
            endX = piece0EndX;

            buttonStartX = button0StartX;
            buttonTableZ = buttonTableZ0;
        }
        else if(name == "WhitePiece1")
        {
            startX = piece1StartX;
            tableZ = tableZ0;
            endX = piece1EndX;
            
            buttonStartX = button1StartX;
            buttonTableZ = buttonTableZ0;
        }
        else if(name == "WhitePiece2")
        {
            startX = piece2StartX;
            tableZ = tableZ0;
            endX = piece2EndX;

            buttonStartX = button2StartX;
            buttonTableZ = buttonTableZ0;
        }
        else if(name == "WhitePiece3")
        {
            startX = piece3StartX;
            tableZ = tableZ0;
            endX = piece3EndX;

            buttonStartX = button3StartX;
            buttonTableZ = buttonTableZ0;
        }
        else if(name == "WhitePiece4")
        {
            startX = piece4StartX;
            tableZ = tableZ1;
            endX = piece4EndX;

            buttonStartX = button4StartX;
            buttonTableZ = buttonTableZ1;
        }
        else if(name == "WhitePiece5")
        {
            startX = piece5StartX;
            tableZ = tableZ1;
            endX = piece5EndX;

            buttonStartX = button5StartX;
            buttonTableZ = buttonTableZ1;
        }
        else if(name == "WhitePiece6")
        {
            startX = piece6StartX;
            tableZ = tableZ1;
            endX = piece6EndX;

            buttonStartX = button6StartX;
            buttonTableZ = buttonTableZ1;
        }

        // A piece can only leave the board with an exact roll onto 15. For example, from 13 a roll
        // of 3 gives 16, so the piece stays on 13, while a roll of 2 finishes it.
        if(currentPos > 15)
        {
            currentPos = lastPos; //if the number is greater than 15, make the piece go back to the last position
        }
        else //if the number is less than or equal to 15, then it continues
        {

            // Squares 0 (waiting on the table) and 15 (finished) can hold several white pieces at
            // once, so same-colour blocking only applies to squares 1 to 14.
            if(currentPos != 0 && //if the piece is on the table, 
                currentPos != 15) //or at it's desired endpoint, then no need to check for a collision
            {

                // The piece's identity comes from its GameObject name, so each branch skips only
                // its own entry and compares against the other six white pieces.
                if(name == "WhitePiece")
                {
                if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                }

                else if(name == "WhitePiece1")
                {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                }

                 else if(name == "WhitePiece2")
                {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                }

                 else if(name == "WhitePiece3")
                {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                }

                 else if(name == "WhitePiece4")
                {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                }

                 else if(name == "WhitePiece5")
                 {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece6Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                 }

                 else if(name == "WhitePiece6")
                 {
                if(currentPos == WPiece0Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece1Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece2Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece3Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece4Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                else if(currentPos == WPiece5Pos){currentPos = lastPos;} //if there's already a piece in the new position then go back to the last position.
                 }
            }
        }

        // Square 8 is the shared rosette in the middle lane. A white piece may not land on it
        // while a black piece sits there, and is sent back to lastPos. This check runs even after
        // the overshoot rollback, so it can only ever restore the same lastPos again.
        if(((currentPos == BPiece0Pos) && BPiece0Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece1Pos) && BPiece1Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece2Pos) && BPiece2Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece3Pos) && BPiece3Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece4Pos) && BPiece4Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece5Pos) && BPiece5Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }
        else if(((currentPos == BPiece6Pos) && BPiece6Pos == 8))
        {
            currentPos = lastPos; //if white piece lands on black rosette
        }

        // The white positions are read again now that a refused move is undone, so this piece's own
        // entry holds the square it stands on, not the refused one.
        WPiece0Pos = WPiece0.GetComponent<WhitePieceMovement>().currentPos;
        WPiece1Pos = WPiece1.GetComponent<WhitePieceMovement>().currentPos;
        WPiece2Pos = WPiece2.GetComponent<WhitePieceMovement>().currentPos;
        WPiece3Pos = WPiece3.GetComponent<WhitePieceMovement>().currentPos;
        WPiece4Pos = WPiece4.GetComponent<WhitePieceMovement>().currentPos;
        WPiece5Pos = WPiece5.GetComponent<WhitePieceMovement>().currentPos;
        WPiece6Pos = WPiece6.GetComponent<WhitePieceMovement>().currentPos;

        //move to the postiion set
        if(currentPos == 0)
        {
            X = startX;
            Y = tableY;
            Z = tableZ;
            
            buttonX = buttonStartX;
            buttonY = buttonTableY;
            buttonZ = buttonTableZ;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 1)
        {
            X = row3;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow3;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 2)
        {
            X = row2;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow2;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 3)
        {
            X = row1;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow1;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 4)
        {
            X = row0;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow0;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            // Squares 4, 8 and 14 are rosettes. onRosette decides below whether white rolls again
            // instead of passing the turn.
            onRosette = true;
        }
        else if(currentPos == 5)
        {
            X = row0;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow0;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 6)
        {
            X = row1;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow1;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 7)
        {
            X = row2;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow2;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 8)
        {
            X = row3;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow3;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            // Square 8 is the only rosette in the shared middle lane, and the same number 8 is
            // used for black's rosette check and capture exclusion.
            onRosette = true;
        }
        else if(currentPos == 9)
        {
            X = row4;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow4;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 10)
        {
            X = row5;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow5;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 11)
        {
            X = row6;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow6;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 12)
        {
            X = row7;
            Y = boardY;
            Z = col1;

            buttonX = buttonRow7;
            buttonY = buttonBoardY;
            buttonZ = buttonCol1;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 13)
        {
            X = row7;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow7;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;

            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = false;
        }
        else if(currentPos == 14)
        {
            X = row6;
            Y = boardY;
            Z = col0;

            buttonX = buttonRow6;
            buttonY = buttonBoardY;
            buttonZ = buttonCol0;
            
            buttonRotX = buttonNormRotX;
            buttonRotY = buttonNormRotY;
            buttonRotZ = buttonNormRotZ;

            onRosette = true;
        }
        else if(currentPos == 15)
        {
            // Finished pieces go to a per-piece spot beside the board, set by endX and tableZ, so
            // up to seven can sit there without overlapping.
            X = endX;
            Y = tableY;
            Z = tableZ;

            buttonX = buttonEndX;
            buttonY = buttonEndY;
            buttonZ = buttonEndZ;

            onRosette = false;
            
            // finished is shared by the seven white pieces and grows each time a white piece's
            // update ends on square 15.
            finished += 1; //one piece has finished

            //if all pieces have finished 
            if((WPiece0Pos == 15) && (WPiece1Pos == 15) && (WPiece2Pos == 15) && (WPiece3Pos == 15) && (WPiece4Pos == 15) && (WPiece5Pos == 15) && (WPiece6Pos == 15))
            {
                // On a win, every input source is hidden: the dice, all piece buttons and the AI
                // object. This means no further turn can start.
                winText.SetActive(true); //"you win" text appears
                this.numText.SetActive(false); //numbers stop existing
                this.button0.SetActive(false); //symbols stop existing
                this.button1.SetActive(false); //symbols stop existing
                this.button2.SetActive(false); //symbols stop existing
                this.button3.SetActive(false); //symbols stop existing
                this.button4.SetActive(false); //symbols stop existing
                this.button5.SetActive(false); //symbols stop existing
                this.button6.SetActive(false); //symbols stop existing
                this.diceButton.SetActive(false); //dice stops existing
                this.AI.SetActive(false); //AI stops playing
            }
        }
        
        // The transform and the canvas button are both placed from the X/Y/Z values chosen above,
        // even when the move was rolled back. In that case they are simply re-placed on lastPos.
        self.transform.position = new Vector3(X,Y,Z);
        button.GetComponent<RectTransform>().localPosition = new Vector3(buttonX,buttonY,buttonZ);

        //black pieces that the white piece has landed on get set back to the start
        if(currentPos == BPiece0Pos && BPiece0Pos != 8 && BPiece0Pos > 4 && BPiece0Pos < 13)
        {
            // The local copy is cleared along with black's own component, so later checks in this
            // Update do not treat the captured piece as still on the board.
            BPiece0Pos = 0;
            BPiece0.GetComponent<BlackPieceMovement>().currentPos = 0;
            // Each black piece has its own fixed home spot on black's side of the table (z 12 or
            // 13.5). These must match the start coordinates BlackPieceMovement uses for that
            // piece.
            BPiece0.transform.position = new Vector3(-3,-2.5f,12);

            // The icon for the captured black piece is shown again, since that piece is back in
            // play from the start.
            icon10.SetActive(true);
        }
        else if(currentPos == BPiece1Pos && BPiece1Pos != 8 && BPiece1Pos > 4 && BPiece1Pos < 13)
        {
            BPiece1Pos = 0;
            BPiece1.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece1.transform.position = new Vector3(-5,-2.5f,12);

            icon11.SetActive(true);
        }   
        else if(currentPos == BPiece2Pos && BPiece2Pos != 8 && BPiece2Pos > 4 && BPiece2Pos < 13)
        {
            BPiece2Pos = 0;
            BPiece2.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece2.transform.position = new Vector3(-7,-2.5f,12);

            icon12.SetActive(true);
        }
        else if(currentPos == BPiece3Pos && BPiece3Pos != 8 && BPiece3Pos > 4 && BPiece3Pos < 13)
        {
            BPiece3Pos = 0;
            BPiece3.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece3.transform.position = new Vector3(-9,-2.5f,12);

            icon13.SetActive(true);
        }
        else if(currentPos == BPiece4Pos && BPiece4Pos != 8 && BPiece4Pos > 4 && BPiece4Pos < 13)
        {
            BPiece4Pos = 0;
            BPiece4.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece4.transform.position = new Vector3(-4,-2.5f,13.5f);

            icon14.SetActive(true);
        }
        else if(currentPos == BPiece5Pos && BPiece5Pos != 8 && BPiece5Pos > 4 && BPiece5Pos < 13)
        {
            BPiece5Pos = 0;
            BPiece5.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece5.transform.position = new Vector3(-6,-2.5f,13.5f);

            icon15.SetActive(true);
        }
        else if(currentPos == BPiece6Pos && BPiece6Pos != 8 && BPiece6Pos > 4 && BPiece6Pos < 13)
        {
            BPiece6Pos = 0;
            BPiece6.GetComponent<BlackPieceMovement>().currentPos = 0;
            BPiece6.transform.position = new Vector3(-8,-2.5f,13.5f);

            icon16.SetActive(true);
        }
            
        // If currentPos equals lastPos after a non-zero roll, the move was rejected. If no white
        // piece can move with this roll, the turn passes to the AI; otherwise the player is given
        // the seven piece buttons to pick another piece, and the dice stays hidden. With a roll of
        // 0, currentPos also equals lastPos, but this branch is skipped and the turn passes on
        // through the branches below.
        if(currentPos == lastPos && num != 0 && finished != 6) //if the movement was impossible, but the dice roll wasn't zero and not all the pieces are finished
        {
            //just get the AI to move if all the current possible moves for the white pieces are
            //bad/impossible/not possible: past 15, or before 15 onto a white piece or a black piece on 8
            if((WPiece0Pos + num > 15 || WPiece0Pos + num < 15 && (WPiece0Pos + num == WPiece1Pos || //for the piece
                WPiece0Pos + num == WPiece2Pos || WPiece0Pos + num == WPiece3Pos ||
                WPiece0Pos + num == WPiece4Pos || WPiece0Pos + num == WPiece5Pos ||
                WPiece0Pos + num == WPiece6Pos ||
                WPiece0Pos + num == BPiece0Pos && BPiece0Pos == 8 || //on the black rosette
                WPiece0Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece0Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece0Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece0Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece0Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece0Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece1Pos + num > 15 || WPiece1Pos + num < 15 && (WPiece1Pos + num == WPiece0Pos || //statement
                WPiece1Pos + num == WPiece2Pos || WPiece1Pos + num == WPiece3Pos ||
                WPiece1Pos + num == WPiece4Pos || WPiece1Pos + num == WPiece5Pos ||
                WPiece1Pos + num == WPiece6Pos ||
                WPiece1Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece1Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece1Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece1Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece1Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece1Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece1Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece2Pos + num > 15 || WPiece2Pos + num < 15 && (WPiece2Pos + num == WPiece0Pos || //statement
                WPiece2Pos + num == WPiece1Pos || WPiece2Pos + num == WPiece3Pos ||
                WPiece2Pos + num == WPiece4Pos || WPiece2Pos + num == WPiece5Pos ||
                WPiece2Pos + num == WPiece6Pos ||
                WPiece2Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece2Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece2Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece2Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece2Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece2Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece2Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece3Pos + num > 15 || WPiece3Pos + num < 15 && (WPiece3Pos + num == WPiece0Pos || //statement
                WPiece3Pos + num == WPiece1Pos || WPiece3Pos + num == WPiece2Pos ||
                WPiece3Pos + num == WPiece4Pos || WPiece3Pos + num == WPiece5Pos ||
                WPiece3Pos + num == WPiece6Pos ||
                WPiece3Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece3Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece3Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece3Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece3Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece3Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece3Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece4Pos + num > 15 || WPiece4Pos + num < 15 && (WPiece4Pos + num == WPiece0Pos || //statement
                WPiece4Pos + num == WPiece1Pos || WPiece4Pos + num == WPiece2Pos ||
                WPiece4Pos + num == WPiece3Pos || WPiece4Pos + num == WPiece5Pos ||
                WPiece4Pos + num == WPiece6Pos ||
                WPiece4Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece4Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece4Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece4Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece4Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece4Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece4Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece5Pos + num > 15 || WPiece5Pos + num < 15 && (WPiece5Pos + num == WPiece0Pos || //statement
                WPiece5Pos + num == WPiece1Pos || WPiece5Pos + num == WPiece2Pos ||
                WPiece5Pos + num == WPiece3Pos || WPiece5Pos + num == WPiece4Pos ||
                WPiece5Pos + num == WPiece6Pos ||
                WPiece5Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece5Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece5Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece5Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece5Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece5Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece5Pos + num == BPiece6Pos && BPiece6Pos == 8)) &&
                (WPiece6Pos + num > 15 || WPiece6Pos + num < 15 && (WPiece6Pos + num == WPiece0Pos || //statement
                WPiece6Pos + num == WPiece1Pos || WPiece6Pos + num == WPiece2Pos ||
                WPiece6Pos + num == WPiece3Pos || WPiece6Pos + num == WPiece4Pos ||
                WPiece6Pos + num == WPiece5Pos ||
                WPiece6Pos + num == BPiece0Pos && BPiece0Pos == 8 ||
                WPiece6Pos + num == BPiece1Pos && BPiece1Pos == 8 ||
                WPiece6Pos + num == BPiece2Pos && BPiece2Pos == 8 ||
                WPiece6Pos + num == BPiece3Pos && BPiece3Pos == 8 ||
                WPiece6Pos + num == BPiece4Pos && BPiece4Pos == 8 ||
                WPiece6Pos + num == BPiece5Pos && BPiece5Pos == 8 ||
                WPiece6Pos + num == BPiece6Pos && BPiece6Pos == 8)))
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);

                // With no usable white move left, all white inputs are hidden and the AI object is
                // activated to take the turn.
                this.AI.SetActive(true); //AI tries to make a more logical move
            }
            else //enable the user to choose another piece to move
            {
                this.button0.SetActive(true);
                this.button1.SetActive(true);
                this.button2.SetActive(true);
                this.button3.SetActive(true);
                this.button4.SetActive(true);
                this.button5.SetActive(true);
                this.button6.SetActive(true);
                this.diceButton.SetActive(false);
            }
        }
        else if(onRosette == true && currentPos != lastPos) //if current move is possible, and the piece you moved landed on a rosette
        {  
            this.button0.SetActive(false);
            this.button1.SetActive(false);
            this.button2.SetActive(false);
            this.button3.SetActive(false);
            this.button4.SetActive(false);
            this.button5.SetActive(false);
            this.button6.SetActive(false);
            this.diceButton.SetActive(true); 
        }
        else if(winText.active == false) //if current move is possible, and the piece you moved did NOT land on a rosette, and white hasn't won
        {
            //if all the other pieces have finished and there's no where to go
            if(name == "WhitePiece" && WPiece1Pos == 15 && WPiece2Pos == 15 && WPiece3Pos == 15 && WPiece4Pos == 15 && WPiece5Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece1" && WPiece0Pos == 15 && WPiece2Pos == 15 && WPiece3Pos == 15 && WPiece4Pos == 15 && WPiece5Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece2" && WPiece0Pos == 15 && WPiece1Pos == 15 && WPiece3Pos == 15 && WPiece4Pos == 15 && WPiece5Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece3" && WPiece0Pos == 15 && WPiece1Pos == 15 && WPiece2Pos == 15 && WPiece4Pos == 15 && WPiece5Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece4" && WPiece0Pos == 15 && WPiece1Pos == 15 && WPiece2Pos == 15 && WPiece3Pos == 15 && WPiece5Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece5" && WPiece0Pos == 15 && WPiece1Pos == 15 && WPiece2Pos == 15 && WPiece3Pos == 15 && WPiece4Pos == 15 && WPiece6Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            else if(name == "WhitePiece6" && WPiece0Pos == 15 && WPiece1Pos == 15 && WPiece2Pos == 15 && WPiece3Pos == 15 && WPiece4Pos == 15 && WPiece5Pos == 15 && currentPos + num > 15)
            {
                this.button0.SetActive(false);
                this.button1.SetActive(false);
                this.button2.SetActive(false);
                this.button3.SetActive(false);
                this.button4.SetActive(false);
                this.button5.SetActive(false);
                this.button6.SetActive(false);
                this.diceButton.SetActive(false);
                this.AI.SetActive(true); 
            }
            
            else //black turn
            {
                this.AI.SetActive(true);
            }
        }

        // Disabling the component after one pass is what limits a piece to one move per
        // activation. If it stayed enabled, the next frame would add the roll to currentPos again.
        // Whatever activates the piece must re-enable this component for each move.
        self.GetComponent<WhitePieceMovement>().enabled = false; //this white piece is sleepy time for a few seconds, so it can't move again until it gets woken up and told to move - 
                                    // also stops the piece from looping a movement X amount 
                                    //of times, where X amount is the number stored in 'currentPos'
    }
}
