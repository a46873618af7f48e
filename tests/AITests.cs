// The computer opponent (AI on player0) in the single-player match scene of RefereeTests.
using EngineHost;
using UnityEngine;
using Xunit;

public class AITests : Match
{
    [Fact]
    public void ThePlayersShotSendsTheOpponentToItsLineAndItReturnsTheBallIntoThePlayersHalf()
    {
        Open("Tennis Single Serve1p");
        Hit();
        // Right after the player's hit, AI holds a bounce point of (0, 0, -8) and a copy of the
        // player's position.
        Assert.Equal(new Vector3(0, 0, -8), AI.posizionerimbalzo);
        Assert.Equal(player1.transform.position, AI.posizionepl1);
        Host.Run(0.5f);
        Assert.True(male01.animation.IsPlaying("run"));
        Assert.InRange(player0.transform.position.x, -1, 0);

        Bounce(in0);
        // Polls for up to 60 frames and stops as soon as the return is struck, so the test doesn't
        // depend on the exact frame of the swing.
        for (int i = 0; i < 60 && !Interact.colpita0; i++) Host.Frame();
        Assert.True(Interact.colpita0);
        Assert.False(Interact.colpita1);
        // After the return, Dentro0's bounce count reads 0 and exactly one swing sound has played.
        Assert.Equal(0, Dentro0.rimbalzo);
        Assert.Equal(1, player0.audio.plays);
        Assert.True(male01.animation.IsPlaying("forehand2") || male01.animation.IsPlaying("backhand2"));
        Assert.Equal(player0.transform.position, Charge1.posizionepl0);
        // The return aims at z 8 in the player's half, with x kept within 4.1 of the centre either
        // way.
        Assert.Equal(8, Charge1.posizionerimbalzo.z);
        Assert.InRange(Charge1.posizionerimbalzo.x, -4.1f, 4.1f);

        Bounce(in1);
        Assert.Equal(1, Dentro1.rimbalzo);
        // The ball lands within half a unit of the target stored in Charge1, and neither point
        // counter has moved.
        Assert.True((ball.transform.position - Charge1.posizionerimbalzo).magnitude < 0.5f);
        Assert.Equal(0, Dentro0.counter0 + Dentro1.counter1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheOpponentServesFromItsTossIntoThePlayersServiceBox()
    {
        // Set before Open so that the scene starts with the opponent serving.
        Score.onservice = false;
        Open("Tennis Single Serve0p");
        Host.Run(1);
        Assert.False(Interact.colpita0);
        // One second in, the toss has the ball above 2 units and there is no hit yet; by 2.5
        // seconds the serve has been struck.
        Assert.True(ball.transform.position.y > 2);
        Host.Run(1.5f);
        Assert.True(Interact.colpita0);
        Assert.Equal(1, player0.audio.plays);
        Assert.False(Charge1.colliderok);
        Assert.InRange(Charge1.posizionerimbalzo.x, 0, 4.1f);
        // A serve targets z 4.5 with x from 0 to 4.1, and colliderok stays false until the serve
        // lands.
        Assert.Equal(4.5f, Charge1.posizionerimbalzo.z);

        Bounce(ins, in1);
        Assert.True((ball.transform.position - Charge1.posizionerimbalzo).magnitude < 0.5f);
        // One more frame lets DentroS mark the serve as in, which turns colliderok on; the fault
        // marker stays hidden.
        Host.Frame();
        Assert.True(DentroS.entrata);
        Assert.True(Charge1.colliderok);
        Assert.False(fault.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AHarderOpponentReachesAWideBallThatAnEasierOneDoesNot()
    {
        // Each call reopens the scene with Accuracy and Racacc both at 137.5, so the two runs
        // differ only in difficulty.
        bool Returns(int difficulty)
        {
            PlayerPrefs.SetInt("Difficulty", difficulty);
            PlayerPrefs.SetFloat("Accuracy", 137.5f); PlayerPrefs.SetFloat("Racacc", 137.5f);
            Open("Tennis Single Serve1p");
            // Holding the stick fully left during the hit sends the ball wide, to x 3 (checked to
            // three decimals), and then the stick is released.
            JoystickCircle.outputXY = new Vector2(-1, 0);
            Hit();
            JoystickCircle.outputXY = Vector2.zero;
            Assert.Equal(3, AI.posizionerimbalzo.x, 3);
            Bounce(in0);
            Host.Run(1);
            Assert.Empty(Host.Errors);
            return Interact.colpita0;
        }
        // Within one second of the bounce, difficulty 0 fails to return the wide ball and
        // difficulty 2 returns it.
        Assert.False(Returns(0));
        Assert.True(Returns(2));
    }
}
