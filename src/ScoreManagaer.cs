using UnityEngine;

/// <summary>
/// Holds the run's score, which BallContollers reads against its theme thresholds.
/// </summary>
public class ScoreManagaer : MonoBehaviour {
    public static ScoreManagaer instance;

    public int Score;

    void Awake() {
        instance = this;
    }
}
