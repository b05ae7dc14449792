/*
 * Picks and starts the move for the black pieces once a roll is known. When its object is
 * activated it waits a short random time. Then, in a single Update, it reads the roll from the RNG
 * object's RandomNumberGen and each piece's position, rosette and board flags from the
 * WhitePieceMovement and BlackPieceMovement components of the pieces found by name in Start. A
 * fixed priority of tests sets at most one move flag, and the matching black piece's
 * BlackPieceMovement is enabled; if no flag is set, the dice button is shown instead. The object
 * then deactivates itself, so each activation gives one decision, and something else must activate
 * it again for the next turn.
 */
using UnityEngine;

/// <summary>
/// Most fields are scratch space for a single Update call: every field other than the inspector
/// references, the piece references from Start and moveTime is rewritten at the start of each
/// decision. Nothing computed for one turn carries into the next.
/// </summary>
public class AI : MonoBehaviour
{
    /// <summary>
    /// Assigned in the inspector. Only its RandomNumberGen component is used: Update activates this
    /// object and reads result as the roll. If the object lacks that component, GetComponent gives
    /// null and the read fails.
    /// </summary>
    public GameObject RNG;
    /// <summary>
    /// Assigned in the inspector and deactivated as the last step of every decision. The
    /// one-decision-per-activation behaviour holds only when this component sits on self or below
    /// it in the hierarchy, because SetActive(false) stops Update only for components under the
    /// deactivated object.
    /// </summary>
    public GameObject self;
    /// <summary>
    /// Shown when no piece can be chosen, so that the turn goes back to the player.
    /// </summary>
    public GameObject diceButton;
    
    /// <summary>
    /// References to the seven white pieces, set once in Start. They are only read, through
    /// WhitePieceMovement, to learn where each one stands and whether it sits on a rosette. Nothing
    /// here changes them.
    /// </summary>
    GameObject WPiece0; GameObject WPiece1;
    GameObject WPiece2; GameObject WPiece3;
    GameObject WPiece4; GameObject WPiece5;
    GameObject WPiece6;
    
    /// <summary>
    /// References to the seven black pieces, set once in Start. They are read like the white ones,
    /// and at most one of them per decision has its BlackPieceMovement enabled. Enabling is the
    /// only change this component makes to any piece.
    /// </summary>
    GameObject BPiece0; GameObject BPiece1;
    GameObject BPiece2; GameObject BPiece3;
    GameObject BPiece4; GameObject BPiece5;
    GameObject BPiece6;

    /// <summary>
    /// The roll, copied from RandomNumberGen.result once per decision. It is added to black
    /// positions in the tests, never to a white one.
    /// </summary>
    uint num;

    /// <summary>
    /// Snapshots of each white piece's currentPos. The capture tier compares them directly with a
    /// black position plus the roll, so both colours' positions are treated as values on one
    /// numeric scale.
    /// </summary>
    uint WPiece0Pos; uint WPiece1Pos;
    uint WPiece2Pos; uint WPiece3Pos;
    uint WPiece4Pos; uint WPiece5Pos;
    uint WPiece6Pos;
    
    /// <summary>
    /// Snapshots of each black piece's currentPos. Two values have fixed meaning in the tests. 15
    /// is both the target of an exact finishing move and the value that picks an outer branch. 0 is
    /// what the last tier takes as a piece waiting in the start area.
    /// </summary>
    uint BPiece0Pos; uint BPiece1Pos;
    uint BPiece2Pos; uint BPiece3Pos;
    uint BPiece4Pos; uint BPiece5Pos;
    uint BPiece6Pos;
    
    /// <summary>
    /// Snapshots of each white piece's onRosette. A white piece whose flag is true is never treated
    /// as a capture target, even when a black piece would land exactly on its position.
    /// </summary>
    bool onRosetteW0; bool onRosetteW1;
    bool onRosetteW2; bool onRosetteW3;
    bool onRosetteW4; bool onRosetteW5;
    bool onRosetteW6;
    
    bool onRosetteB0; bool onRosetteB1;
    bool onRosetteB2; bool onRosetteB3;
    bool onRosetteB4; bool onRosetteB5;
    bool onRosetteB6;

    /// <summary>
    /// Snapshots of onBoard, taken for black pieces only. Only the third tier reads them: a black
    /// piece qualifies there only while its flag is true and its move does not pass 15.
    /// </summary>
    bool onBoard0; bool onBoard1;
    bool onBoard2; bool onBoard3;
    bool onBoard4; bool onBoard5;
    bool onBoard6;

    /// <summary>
    /// A single true flag names the piece to move; if all are false, no piece is enabled this turn
    /// and the dice button is shown instead.
    /// </summary>
    bool move0;
    /// <summary>
    /// Like move0, these are fields rather than locals, so they keep their values between calls.
    /// That is why Update clears all seven before any test runs.
    /// </summary>
    bool move1; bool move2; bool move3; bool move4; bool move5; bool move6;

    /// <summary>
    /// The time at which this turn's move is made. Until then each Update returns at once, so the
    /// frames go on while the AI waits.
    /// </summary>
    float moveTime;

    /// <summary>
    /// Unity calls Start once per component, after the first OnEnable and before the first Update.
    /// The lookups below therefore run only on the first activation, and later activations for new
    /// turns reuse the references found here.
    /// </summary>
    void Start()
    {
        // GameObject.Find matches the exact name among active objects only and returns null when
        // nothing matches. The first white piece has no digit in its name, while the others are
        // suffixed 1 to 6. A piece that is missing or inactive at this moment leaves its field
        // null, and the first GetComponent on it in Update throws.
        WPiece0 = GameObject.Find("WhitePiece");
        WPiece1 = GameObject.Find("WhitePiece1");
        WPiece2 = GameObject.Find("WhitePiece2");
        WPiece3 = GameObject.Find("WhitePiece3");
        WPiece4 = GameObject.Find("WhitePiece4");
        WPiece5 = GameObject.Find("WhitePiece5");
        WPiece6 = GameObject.Find("WhitePiece6");

        // The black pieces follow the same naming rule, with the first one unsuffixed. Renaming a
        // piece in the scene without changing the string here leaves its field null for the
        // object's whole life, since Start does not run again.
        BPiece0 = GameObject.Find("BlackPiece");
        BPiece1 = GameObject.Find("BlackPiece1");
        BPiece2 = GameObject.Find("BlackPiece2");
        BPiece3 = GameObject.Find("BlackPiece3");
        BPiece4 = GameObject.Find("BlackPiece4");
        BPiece5 = GameObject.Find("BlackPiece5");
        BPiece6 = GameObject.Find("BlackPiece6");
    }

    /// <summary>
    /// AI moves a piece after a random amount of time, so that a player has time to see what move
    /// the AI makes. Random here is UnityEngine.Random, since System is not imported. Its int
    /// overload excludes the upper bound, so the pause lasts 1000 to 1499 ms.
    /// </summary>
    void OnEnable()
    {
        // Time.time is scaled game time, so the wait stretches or stops with Time.timeScale.
        // Example: enabled at Time.time 20.0 with a draw of 1250 gives 1.25 and a moveTime of
        // 21.25, so the decision runs on the first frame at or after 21.25. Dividing by a float
        // literal keeps the fraction of the integer draw.
        moveTime = Time.time + Random.Range(1000, 1500) / 1000.0f;
    }

    /// <summary>
    /// Each call after the pause makes one decision: read the roll and all positions, pick a piece,
    /// enable that piece, then deactivate. The eight branches below are copies of the same four
    /// tiers and differ only in which piece is left out. A change to a test or to the tier order
    /// has to be repeated in each of them.
    /// </summary>
    void Update() 
    {
        // Equality passes, so the decision runs on the first frame whose Time.time is at or after
        // moveTime. On earlier frames nothing below executes: the RNG is not touched and no
        // snapshot or flag changes while waiting.
        if (Time.time < moveTime)
            return;

        // The RNG object is activated, and its result is read in the same frame. The roll for this
        // decision is whatever result holds at the moment of the read; a value the RNG object sets
        // later is not seen, because num is copied only once.
        RNG.SetActive(true);
        // Every tier reads this one copy, so all comparisons below use a single value even if
        // result changes during the frame.
        num = RNG.GetComponent<RandomNumberGen>().result;

        // whether each white piece is on a rosette or not
        onRosetteW0 = WPiece0.GetComponent<WhitePieceMovement>().onRosette; 
        // These reads, like the ones below, run GetComponent again on every decision rather than
        // caching components. Each value is copied into a field first, so every tier tests one
        // snapshot of the board, taken before any piece is enabled.
        onRosetteW1 = WPiece1.GetComponent<WhitePieceMovement>().onRosette; 
        onRosetteW2 = WPiece2.GetComponent<WhitePieceMovement>().onRosette;
        onRosetteW3 = WPiece3.GetComponent<WhitePieceMovement>().onRosette; 
        onRosetteW4 = WPiece4.GetComponent<WhitePieceMovement>().onRosette; 
        onRosetteW5 = WPiece5.GetComponent<WhitePieceMovement>().onRosette;
        onRosetteW6 = WPiece6.GetComponent<WhitePieceMovement>().onRosette;

        onRosetteB0 = BPiece0.GetComponent<BlackPieceMovement>().onRosette; 
        onRosetteB1 = BPiece1.GetComponent<BlackPieceMovement>().onRosette; 
        onRosetteB2 = BPiece2.GetComponent<BlackPieceMovement>().onRosette; 
        onRosetteB3 = BPiece3.GetComponent<BlackPieceMovement>().onRosette;
        onRosetteB4 = BPiece4.GetComponent<BlackPieceMovement>().onRosette; 
        onRosetteB5 = BPiece5.GetComponent<BlackPieceMovement>().onRosette; 
        onRosetteB6 = BPiece6.GetComponent<BlackPieceMovement>().onRosette;

        // The onBoard snapshot comes from the black pieces only; no white piece's onBoard is read
        // anywhere in this component.
        onBoard0 = BPiece0.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard1 = BPiece1.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard2 = BPiece2.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard3 = BPiece3.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard4 = BPiece4.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard5 = BPiece5.GetComponent<BlackPieceMovement>().onBoard; 
        onBoard6 = BPiece6.GetComponent<BlackPieceMovement>().onBoard;

        // get current positions of each white piece
        WPiece0Pos = WPiece0.GetComponent<WhitePieceMovement>().currentPos;
        // White positions are needed only by the capture tier. There, a match means exactly equal
        // uint values; no distance or ordering between pieces is considered.
        WPiece1Pos = WPiece1.GetComponent<WhitePieceMovement>().currentPos;
        WPiece2Pos = WPiece2.GetComponent<WhitePieceMovement>().currentPos;
        WPiece3Pos = WPiece3.GetComponent<WhitePieceMovement>().currentPos;
        WPiece4Pos = WPiece4.GetComponent<WhitePieceMovement>().currentPos;
        WPiece5Pos = WPiece5.GetComponent<WhitePieceMovement>().currentPos;
        WPiece6Pos = WPiece6.GetComponent<WhitePieceMovement>().currentPos;

        // Black positions decide both the outer branch, through the test for 15, and every tier
        // inside it, so they must all be read before any test runs.
        BPiece0Pos = BPiece0.GetComponent<BlackPieceMovement>().currentPos;
        BPiece1Pos = BPiece1.GetComponent<BlackPieceMovement>().currentPos;
        BPiece2Pos = BPiece2.GetComponent<BlackPieceMovement>().currentPos;
        BPiece3Pos = BPiece3.GetComponent<BlackPieceMovement>().currentPos;
        BPiece4Pos = BPiece4.GetComponent<BlackPieceMovement>().currentPos;
        BPiece5Pos = BPiece5.GetComponent<BlackPieceMovement>().currentPos;
        BPiece6Pos = BPiece6.GetComponent<BlackPieceMovement>().currentPos;
        
        // All seven flags have to be cleared because they are fields. Without this step, a flag
        // set on an earlier turn would still be true here, and if no tier matched this turn the
        // dispatch would enable that old piece instead of showing the dice button.
        move0 = false;
        move1 = false; move2 = false; move3 = false;
        move4 = false; move5 = false; move6 = false;

        // piece 0 has finished
        if (BPiece0Pos == 15)
        {
            // Inside every outer branch, four tiers run as one else-if chain, and the first test
            // that passes ends the search. The order is: a capture of a white piece not on a
            // rosette, then an exact landing on 15, then a piece with onBoard set whose move stays
            // at or below 15, then a piece at 0. Within a tier pieces are tried in index order, so
            // the lowest index wins a tie. This branch leaves piece 0 out of every tier; setting
            // move0 false restates the clearing done before the branches.
            move0 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;
            
            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;

            // if a piece can move directly to the finish, go for it
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }
        
        // piece 1 has finished
        else if (BPiece1Pos == 15)
        {
            // The outer chain tests for 15 in index order, so this branch is taken only when piece
            // 0 is not at 15 and piece 1 is. If pieces 1 and 4 both sit at 15, only piece 1 is
            // left out here, and piece 4 still enters every test. Capture example with num 3:
            // BPiece0Pos 2 and WPiece5Pos 5, with onRosetteW5 false, give 2 + 3 == 5. So move0 is
            // set and no later test runs, even if piece 6 could finish exactly.
            move1 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }

        // piece 2 has finished
        else if (BPiece2Pos == 15)
        {
            // Finishing example for this branch, taken when pieces 0 and 1 are not at 15 and piece
            // 2 is. Take num 2, no capture match, BPiece0Pos 9, BPiece1Pos 0 and BPiece3Pos 13.
            // Piece 0 gives 11 and piece 1 gives 2, so neither reaches 15. Piece 3 gives 13 + 2 ==
            // 15, so move3 is set and the board tier is never reached.
            move2 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }

        // piece 3 has finished
        else if (BPiece3Pos == 15)
        {
            // Board-tier example with num 4 and no capture or exact finish. Piece 0 has onBoard
            // true at 12, so 12 + 4 is 16 and fails the <= 15 test. Piece 1 has onBoard false and
            // is skipped whatever its position. Piece 2 has onBoard true at 6, so 6 + 4 is 10 and
            // move2 is set. A piece whose sum would pass 15 is never picked by this tier.
            move3 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;

            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }

        // piece 4 has finished
        else if (BPiece4Pos == 15)
        {
            // Start-tier example with num 3 and no capture or exact finish. Piece 0 at 14 and
            // piece 1 at 13 both have onBoard true, but 17 and 16 fail the board test, and no
            // other remaining piece passes it either. Piece 2 is at 0. The last tier checks only
            // for position 0, not the roll, so move2 is set. In this branch piece 4 is skipped by
            // every tier, leaving a gap in each chain's index order.
            move4 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;

            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }

        // piece 5 has finished
        else if (BPiece5Pos == 15)
        {
            // When no test in the chain passes, all seven flags stay false from the clearing step,
            // and the dispatch after the branches shows the dice button. Example with num 4: every
            // remaining piece is either at 15 or on the board above 11, none is at 0, and none
            // lands on a white piece that is off a rosette. Nothing is enabled this turn.
            move5 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;

            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
                move6 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }
        
        // piece 6 has finished
        else if (BPiece6Pos == 15)
        {
            // This branch runs only when pieces 0 to 5 are all off 15 and piece 6 is at 15. Every
            // piece tested here is therefore not at 15, so the exact-finish tier can pick one of
            // them only when num is above 0. When no piece is at 15 at all, the plain else that
            // follows tests all seven pieces with the same four tiers in the same index order.
            move6 = false;
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
                move0 = true;
            
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
                move1 = true;

            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
                move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
                move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
                move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                   || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                   || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                   || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                   || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                   || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                   || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
                move5 = true;
            
            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
        }

        // DEFAULT
        else
        {
            // next space is taken by a white piece that is not on a rosette
            if      ((BPiece0Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece0Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece0Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece0Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece0Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece0Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece0Pos + num == WPiece6Pos && !onRosetteW6))
               move0 = true;
           
            else if ((BPiece1Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece1Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece1Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece1Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece1Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece1Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece1Pos + num == WPiece6Pos && !onRosetteW6))
               move1 = true;

            else if ((BPiece2Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece2Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece2Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece2Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece2Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece2Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece2Pos + num == WPiece6Pos && !onRosetteW6))
               move2 = true;

            else if ((BPiece3Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece3Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece3Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece3Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece3Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece3Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece3Pos + num == WPiece6Pos && !onRosetteW6))
               move3 = true;

            else if ((BPiece4Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece4Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece4Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece4Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece4Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece4Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece4Pos + num == WPiece6Pos && !onRosetteW6))
               move4 = true;
        
            else if ((BPiece5Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece5Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece5Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece5Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece5Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece5Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece5Pos + num == WPiece6Pos && !onRosetteW6))
               move5 = true;

            else if ((BPiece6Pos + num == WPiece0Pos && !onRosetteW0)
                  || (BPiece6Pos + num == WPiece1Pos && !onRosetteW1)
                  || (BPiece6Pos + num == WPiece2Pos && !onRosetteW2)
                  || (BPiece6Pos + num == WPiece3Pos && !onRosetteW3)
                  || (BPiece6Pos + num == WPiece4Pos && !onRosetteW4)
                  || (BPiece6Pos + num == WPiece5Pos && !onRosetteW5)
                  || (BPiece6Pos + num == WPiece6Pos && !onRosetteW6))
               move6 = true;

            // if a piece can move directly to the finish, go for it
            else if (BPiece0Pos + num == 15)
                move0 = true;
            else if (BPiece1Pos + num == 15)
                move1 = true;
            else if (BPiece2Pos + num == 15)
                move2 = true;
            else if (BPiece3Pos + num == 15)
                move3 = true;
            else if (BPiece4Pos + num == 15)
                move4 = true;
            else if (BPiece5Pos + num == 15)
                move5 = true;
            else if (BPiece6Pos + num == 15)
                move6 = true;

            // otherwise, prefer moving a piece already on the board
            else if (onBoard0 && BPiece0Pos + num <= 15)
                move0 = true;
            else if (onBoard1 && BPiece1Pos + num <= 15)
                move1 = true;
            else if (onBoard2 && BPiece2Pos + num <= 15)
                move2 = true;
            else if (onBoard3 && BPiece3Pos + num <= 15)
                move3 = true;
            else if (onBoard4 && BPiece4Pos + num <= 15)
                move4 = true;
            else if (onBoard5 && BPiece5Pos + num <= 15)
                move5 = true;
            else if (onBoard6 && BPiece6Pos + num <= 15)
                move6 = true;
            
            // in all other cases, prefer moving a piece on the start area
            else if (BPiece0Pos == 0)
                move0 = true;
            else if (BPiece1Pos == 0)
                move1 = true;
            else if (BPiece2Pos == 0)
                move2 = true;
            else if (BPiece3Pos == 0)
                move3 = true;
            else if (BPiece4Pos == 0)
                move4 = true;
            else if (BPiece5Pos == 0)
                move5 = true;
            else if (BPiece6Pos == 0)
                move6 = true;
        }


        // At most one flag can be true, because every tier above is one else-if chain that sets a
        // single flag. Enabling that piece's BlackPieceMovement is the only action taken here, and
        // the move itself is left to that component; with no flag set, the dice is given back.
        if      (move0)
           BPiece0.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move1)
           BPiece1.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move2)
           BPiece2.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move3)
           BPiece3.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move4)
           BPiece4.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move5)
           BPiece5.GetComponent<BlackPieceMovement>().enabled = true;
        else if (move6)
           BPiece6.GetComponent<BlackPieceMovement>().enabled = true;
        else
           diceButton.SetActive(true);

        // Deactivating this object stops further Update calls, so each activation gives exactly
        // one decision, one pause and at most one enabled piece. The next AI turn starts only when
        // something sets this object active again. This line runs even when no flag was set, after
        // a pass that matches no tier has given the dice back.
        self.SetActive(false);
    }
}
