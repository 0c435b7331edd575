using UnityEngine;

/// <summary>
/// Begins and ends the run for BallContollers, and adds each diamond's value to the score.
/// </summary>
public class GameManager : MonoBehaviour {
    public static GameManager instance;

    private bool gameover;

    void Awake() {
        instance = this;
    }

    public void StartGame() {
        Debug.Log("Run started");
    }

    /// <summary>
    /// BallContollers calls this every frame while the ball falls; only the first call ends the run.
    /// </summary>
    public void GameOver() {
        if (gameover) {
            return;
        }
        gameover = true;
        Debug.Log("Game over, score " + ScoreManagaer.instance.Score);
    }

    public void AddScore(int value) {
        ScoreManagaer.instance.Score += value;
    }
}
