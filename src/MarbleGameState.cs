using UnityEngine;

/// <summary>
/// Lists the three states a marble game can be in: playing, won or lost.
/// </summary>
public enum MarbleGameState
{
    playing,
    won,
    lost
}
