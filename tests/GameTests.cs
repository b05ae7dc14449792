using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using Xunit;

//the engine stand-in holds one scene for the whole process, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads the example's scene, fixes the draws with a seed, sets the board where it needs
/// to and plays through the buttons, as the player does. A seed's rolls are named beside it: D for
/// a click on the dice, A for an AI turn.
/// </summary>
public class GameTests
{
    [Fact]
    public void DiceShowsItsRollAndOffersThePieces()
    {
        GameScene scene = Load(14); //D3

        Assert.Null(scene.Click("d"));

        Assert.Equal("3", scene.NumberShown);
        Assert.Equal(3u, scene["RNG"].GetComponent<RandomNumberGen>().result);
        Assert.False(scene["RNG"].active);
        Assert.Equal("0123456", ButtonsShown(scene));
        Assert.Equal("the dice is hidden", scene.Click("d"));
    }

    [Fact]
    public void WhiteMoveTakesPieceAndButtonToTheRolledSquare()
    {
        GameScene scene = Load(14); //D3 A2

        scene.Click("d");
        scene.Click("2");

        Assert.Equal(3u, White(scene, 2).currentPos);
        AssertAt(scene["WhitePiece2"], -7.5f, -0.5f, 3);
        AssertAt(scene["button2"], -478.16f, -285.9f, 2.436f);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void RejectedWhiteMoveGivesThePieceButtonsBack()
    {
        GameScene scene = Load(14); //D3
        White(scene, 1).currentPos = 3;
        White(scene, 2).currentPos = 13;
        White(scene, 3).currentPos = 5;
        PlaceBlack(scene, 0, 8);
        scene.Click("d");

        //onto a white piece, past 15, onto a black piece on the rosette 8
        foreach (int piece in new[] { 0, 2, 3 })
        {
            uint square = White(scene, piece).currentPos;

            Assert.Null(scene.Click(piece.ToString()));

            Assert.Equal(square, White(scene, piece).currentPos);
            Assert.Equal("0123456", ButtonsShown(scene));
        }
        Assert.Equal(8u, Black(scene, 0).currentPos);
    }

    [Fact]
    public void WhiteSideWithNoMovePassesTheTurn()
    {
        //white on 2, 4 and 6 and four waiting, a black piece on 8: 6 is blocked by the black piece,
        //every other target by a white piece, 2 still by the clicked piece and not by its refused 4
        GameScene scene = Load(37); //D2 A2
        White(scene, 0).currentPos = 2;
        White(scene, 1).currentPos = 4;
        White(scene, 2).currentPos = 6;
        PlaceBlack(scene, 0, 8);
        scene.Click("d");

        Assert.Null(scene.Click("0"));

        Assert.Equal(2u, White(scene, 0).currentPos);
        Assert.Equal(2u, Black(scene, 1).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));

        //five white pieces home, white on 12 and 14: 14 goes past 15 and 12 lands on 14
        scene = Load(37); //D2 A2
        FiveWhiteHome(scene, 12, 14);
        scene.Click("d");

        Assert.Null(scene.Click("6"));

        Assert.Equal(14u, White(scene, 6).currentPos);
        Assert.Equal(2u, Black(scene, 0).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void RejectedWhiteMoveWithAFinishLeftGivesTheButtonsBack()
    {
        //five white pieces home, white on 13 and 14: 14 goes past 15, 13 can still join them on 15
        GameScene scene = Load(3); //D2
        FiveWhiteHome(scene, 13, 14);
        scene.Click("d");

        Assert.Null(scene.Click("6"));

        Assert.Equal(14u, White(scene, 6).currentPos);
        Assert.Equal("56", ButtonsShown(scene));
        AssertNoBlackMoved(scene);
    }

    [Fact]
    public void WhiteRosetteGivesTheDiceBack()
    {
        GameScene scene = Load(6); //D4

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(4u, White(scene, 0).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
        AssertNoBlackMoved(scene);

        //a roll of 0 leaves the piece on its rosette, where it did not land: the AI moves
        scene = Load(9); //D0 A2
        White(scene, 0).currentPos = 4;
        scene.Click("d");
        scene.Click("0");

        Assert.Equal(4u, White(scene, 0).currentPos);
        Assert.Equal(2u, Black(scene, 0).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void WhiteCaptureSendsTheBlackPieceHomeAndShowsItsIcon()
    {
        GameScene scene = Load(14); //D3 A2
        White(scene, 0).currentPos = 3;
        PlaceBlack(scene, 0, 1); //the AI moves this one on, not the captured piece
        PlaceBlack(scene, 2, 6);
        scene["BlackPiece2"].transform.position = new Vector3(-7.5f, -0.5f, 6);

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(6u, White(scene, 0).currentPos);
        Assert.Equal(0u, Black(scene, 2).currentPos);
        AssertAt(scene["BlackPiece2"], -7, -2.5f, 12);
        Assert.True(scene["icon12"].active);
    }

    [Fact]
    public void AITurnPrefersACaptureAndMovesByItsOwnRoll()
    {
        GameScene scene = Load(8); //D1 A2
        PlaceBlack(scene, 0, 1);
        PlaceBlack(scene, 3, 3);
        White(scene, 1).currentPos = 5;
        scene["WhitePiece1"].transform.position = new Vector3(-10.5f, -0.5f, 6);
        scene["button1"].GetComponent<RectTransform>().localPosition = new Vector3(-481.09f, -285.9f, 5.52f);

        scene.Click("d");
        FrameGaps frames = new GameObject("frames").AddComponent<FrameGaps>();
        scene.Click("6");

        //the AI waits a second or so before it moves, and the frames go on meanwhile
        Assert.InRange(frames.last, 1000, 3000);
        Assert.InRange(frames.longest, 0, 500);
        Assert.Equal("2", scene.NumberShown);
        Assert.Equal(5u, Black(scene, 3).currentPos);
        Assert.Equal(1u, Black(scene, 0).currentPos);
        Assert.Equal(0u, White(scene, 1).currentPos);
        AssertAt(scene["WhitePiece1"], -7, -2.5f, 0);
        AssertAt(scene["button1"], -477.5f, -287.5f, -0.5f);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void BlackRosettePlaysAgainAndIconsFollowLeavingHomeAndFinishing()
    {
        GameScene scene = Load(102); //D1 A4 A2
        PlaceBlack(scene, 6, 13);

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(4u, Black(scene, 0).currentPos);
        Assert.False(scene["icon10"].active);
        Assert.Equal(15u, Black(scene, 6).currentPos);
        Assert.True(scene["icon6"].active);
        AssertAt(scene["BlackPiece6"], 7.5f, -2.5f, 13.5f);
        Assert.Equal("dice", ButtonsShown(scene));

        //BlackPiece on the rosette 4 is refused 6, held by BlackPiece1: it did not land, so no other turn
        scene = Load(14); //D3 A2
        PlaceBlack(scene, 0, 4);
        PlaceBlack(scene, 1, 6);
        scene.Click("d");
        scene.Click("0");

        Assert.Equal("2", scene.NumberShown);
        Assert.Equal(4u, Black(scene, 0).currentPos);
        Assert.Equal(6u, Black(scene, 1).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void RefusedBlackEntryKeepsItsHomeIcon()
    {
        GameScene scene = Load(23); //D3 A3
        PlaceBlack(scene, 3, 3);

        scene.Click("d");
        scene.Click("0");

        //the AI takes BlackPiece for 0 + 3 against the white piece on 3, and BlackPiece3 holds 3
        Assert.Equal(0u, Black(scene, 0).currentPos);
        Assert.True(scene["icon10"].active);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void RollOfZeroPassesTheTurn()
    {
        GameScene scene = Load(9); //D0 A2

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(0u, White(scene, 0).currentPos);
        Assert.Equal(2u, Black(scene, 0).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void WhiteWinEndsTheGame()
    {
        GameScene scene = Load(14); //D3
        WhitePiecesHome(scene, 6);
        White(scene, 6).currentPos = 12;
        scene.Click("d");

        Assert.Null(scene.Click("6"));

        Assert.True(scene["winText"].active);
        Assert.Equal("", ButtonsShown(scene));
        AssertNoBlackMoved(scene);
    }

    [Fact]
    public void BlackWinEndsTheGame()
    {
        GameScene scene = Load(14); //D3 A2
        SixBlackHome(scene);
        PlaceBlack(scene, 6, 13);

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(15u, Black(scene, 6).currentPos);
        Assert.True(scene["loseText"].active);
        Assert.Equal("", ButtonsShown(scene));
    }

    [Fact]
    public void LastWhitePieceThatCannotMovePassesTheTurn()
    {
        GameScene scene = Load(14); //D3 A2
        WhitePiecesHome(scene, 6);
        CountWhiteHome(6);
        White(scene, 6).currentPos = 13;

        scene.Click("d");
        scene.Click("6");

        Assert.Equal(13u, White(scene, 6).currentPos);
        Assert.Equal(2u, Black(scene, 0).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    [Fact]
    public void AIWithNoMoveGivesTheDiceBack()
    {
        GameScene scene = Load(14); //D3 A2: from 14, 2 is past 15
        SixBlackHome(scene);
        PlaceBlack(scene, 6, 14);

        scene.Click("d");
        scene.Click("0");

        Assert.Equal(14u, Black(scene, 6).currentPos);
        Assert.Equal("dice", ButtonsShown(scene));
    }

    //a new scene, with no white piece counted home yet and the draws fixed by the seed
    static GameScene Load(int seed)
    {
        CountWhiteHome(0);
        Random.InitState(seed);
        return new GameScene();
    }

    static WhitePieceMovement White(GameScene scene, int i)
    {
        return scene[GameScene.PieceName("WhitePiece", i)].GetComponent<WhitePieceMovement>();
    }

    static BlackPieceMovement Black(GameScene scene, int i)
    {
        return scene[GameScene.PieceName("BlackPiece", i)].GetComponent<BlackPieceMovement>();
    }

    //a black piece that left home on an earlier turn
    static void PlaceBlack(GameScene scene, int i, uint square)
    {
        Black(scene, i).currentPos = square;
        Black(scene, i).onBoard = square != 15;
        scene["icon1" + i].SetActive(false);
        scene["icon" + i].SetActive(square == 15);
    }

    //sets the count of white arrivals on 15 that the seven white pieces share
    static void CountWhiteHome(byte finished)
    {
        typeof(WhitePieceMovement).GetField("finished", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, finished);
    }

    //white pieces 0 to count - 1 reached 15 on earlier turns, and their buttons moved off the canvas
    static void WhitePiecesHome(GameScene scene, int count)
    {
        for (int i = 0; i < count; i++)
        {
            White(scene, i).currentPos = 15;
            scene["button" + i].GetComponent<RectTransform>().localPosition = new Vector3(-950.5f, -573.5f, -0.5f);
        }
    }

    //white pieces 0 to 4 counted home, and pieces 5 and 6 stand on the squares given
    static void FiveWhiteHome(GameScene scene, uint square5, uint square6)
    {
        CountWhiteHome(5);
        WhitePiecesHome(scene, 5);
        White(scene, 5).currentPos = square5;
        White(scene, 6).currentPos = square6;
    }

    static void SixBlackHome(GameScene scene)
    {
        for (int i = 0; i < 6; i++)
        {
            PlaceBlack(scene, i, 15);
        }
    }

    static void AssertNoBlackMoved(GameScene scene)
    {
        for (int i = 0; i < 7; i++)
        {
            Assert.Equal(0u, Black(scene, i).currentPos);
        }
    }

    //"dice" if the dice button shows, then the numbers of the piece buttons that show
    static string ButtonsShown(GameScene scene)
    {
        string shown = scene.Shown("diceButton") ? "dice" : "";
        for (int i = 0; i < 7; i++)
        {
            if (scene.Shown("button" + i))
            {
                shown += i;
            }
        }
        return shown;
    }

    //runs last in each frame, and keeps the time of the last frame and the longest time between two, in ms
    class FrameGaps : MonoBehaviour
    {
        readonly Stopwatch clock = Stopwatch.StartNew();
        public long last;
        public long longest;

        void Update()
        {
            longest = System.Math.Max(longest, clock.ElapsedMilliseconds - last);
            last = clock.ElapsedMilliseconds;
        }
    }

    static void AssertAt(GameObject gameObject, float x, float y, float z)
    {
        Vector3 position = gameObject.transform.position;
        Assert.Equal((x, y, z), (position.x, position.y, position.z));
    }
}
