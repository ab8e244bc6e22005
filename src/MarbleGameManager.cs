using UnityEngine;

/// <summary>
/// Keeps the marble mode's state: the gems tagged Pickup at the start must all be found to win, and
/// a game over loses. After a win or a loss the state stays.
/// </summary>
public class MarbleGameManager : MonoBehaviour
{
    public static MarbleGameManager SP;

    public MarbleGameState gameState = MarbleGameState.playing;

    private int totalGems;
    private int foundGems;

    void Awake()
    {
        SP = this;
    }

    void Start()
    {
        totalGems = GameObject.FindGameObjectsWithTag("Pickup").Length;
    }

    public void FoundGem()
    {
        foundGems++;
        if (foundGems >= totalGems && gameState == MarbleGameState.playing)
        {
            gameState = MarbleGameState.won;
        }
    }

    public void SetGameOver()
    {
        if (gameState == MarbleGameState.playing)
        {
            gameState = MarbleGameState.lost;
        }
    }
}
